// Part of the stand-in of the Unity engine: game time, advanced by EngineHost.Frame.
namespace UnityEngine
{
	public static class Time
	{
		internal const float Step = 1f / 60f;
		internal static double gameTime;
		internal static double levelTime;
		internal static double realTime;
		static float scale = 1f;

		public static float timeScale { get { return scale; } set { scale = value < 0f ? 0f : value; } }
		/// <summary>
		/// Unlike Unity's measured frame time, this is always 1/60 second times timeScale.
		/// </summary>
		public static float deltaTime { get { return Step * scale; } }
		public static float smoothDeltaTime { get { return deltaTime; } }
		public static float fixedDeltaTime { get { return Step; } }
		public static float time { get { return (float)gameTime; } }
		public static float timeSinceLevelLoad { get { return (float)levelTime; } }
		public static float realtimeSinceStartup { get { return (float)realTime; } }
	}
}
