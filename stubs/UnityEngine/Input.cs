// Part of the stand-in of the Unity engine: keyboard, touch and axis input, fed by EngineHost.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Unity's TouchPhase also has Canceled; no touch here ends that way.
	/// </summary>
	public enum TouchPhase { Began, Moved, Stationary, Ended }

	public struct Touch
	{
		internal Vector2 pos, delta;
		internal TouchPhase touchPhase;

		public Vector2 position { get { return pos; } }
		public Vector2 deltaPosition { get { return delta; } }
		public TouchPhase phase { get { return touchPhase; } }
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
		internal static readonly HashSet<KeyCode> up = new HashSet<KeyCode>();
		internal static List<Touch> touches = new List<Touch>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
		// a touch that begins counts, as mouse button 0 does in Unity
		public static bool anyKeyDown { get { return down.Count > 0 || touches.Exists(t => t.touchPhase == TouchPhase.Began); } }

		public static int touchCount { get { return touches.Count; } }

		public static Touch GetTouch(int index)
		{
			if (index < 0 || index >= touches.Count) throw new ArgumentException("Index out of bounds.");
			return touches[index];
		}

		/// <summary>
		/// A set value is returned at once, with none of the smoothing Unity applies to key-driven
		/// axes.
		/// </summary>
		public static float GetAxis(string axisName)
		{
			float v;
			return axes.TryGetValue(axisName, out v) ? Mathf.Clamp(v, -1f, 1f) : 0f;
		}
	}
}
