// Part of the stand-in of the Unity engine: logging to the host log.
namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) { EngineHost.log.WriteLine(message == null ? "Null" : message.ToString()); }
    }
}
