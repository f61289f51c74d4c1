// Part of the stand-in of the Unity engine: screen size, a fixed 1280x720.
namespace UnityEngine
{
	public static class Screen
	{
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}
}
