// Part of the stand-in of the Unity engine: player preferences kept in memory.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Values last until DeleteAll or the process ends, where Unity's are also kept on disk between
	/// runs.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> store = new Dictionary<string, object>();

		public static int GetInt(string key) { object v; return store.TryGetValue(key, out v) && v is int i ? i : 0; }
		public static float GetFloat(string key) { object v; return store.TryGetValue(key, out v) && v is float f ? f : 0f; }
		public static string GetString(string key) { object v; return store.TryGetValue(key, out v) && v is string s ? s : ""; }

		public static void SetInt(string key, int value) { store[key] = value; }
		public static void SetFloat(string key, float value) { store[key] = value; }
		public static void SetString(string key, string value) { store[key] = value ?? ""; }

		public static bool HasKey(string key) { return store.ContainsKey(key); }
		public static void DeleteAll() { store.Clear(); }
	}
}
