// Part of the stand-in of the Unity engine: screen size, set by EngineHost.SetScreen.
namespace UnityEngine
{
    public static class Screen
    {
        internal static int w = 1280;
        internal static int h = 720;

        public static int width { get { return w; } }
        public static int height { get { return h; } }
    }
}
