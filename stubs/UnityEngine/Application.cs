// Part of the stand-in of the Unity engine: scene loading, URLs and quitting.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Application
	{
		internal static string levelName = "";
		internal static readonly List<string> levels = new List<string>();

		public static string loadedLevelName { get { return levelName; } }
		public static int loadedLevel { get { return levels.IndexOf(levelName); } }

		public static void LoadLevel(string name) { EngineHost.pendingLoad = name; }

		public static void LoadLevel(int index)
		{
			if (index < 0 || index >= levels.Count) return;
			EngineHost.pendingLoad = levels[index];
		}

		/// <summary>
		/// Only adds the URL to a list; Unity opens it in a browser.
		/// </summary>
		public static void OpenURL(string url) { EngineHost.openedURLs.Add(url); }

		public static void Quit() { EngineHost.quit = true; }
	}
}
