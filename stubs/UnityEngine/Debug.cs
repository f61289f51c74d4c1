// Part of the stand-in of the Unity engine: logging (the messages are not kept).
namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message) { }
	}
}
