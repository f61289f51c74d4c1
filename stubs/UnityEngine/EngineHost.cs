// Part of the stand-in of the Unity engine: the host API (not Unity API) that runs frames and feeds input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineHost
	{
		public static Action<string> sceneBuilder;
		public static bool quit;
		public static List<string> openedURLs = new List<string>();
		public static int frameCount;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> endOfFrameDestroys = new List<Object>();
		internal static readonly List<KeyValuePair<Object, double>> timedDestroys = new List<KeyValuePair<Object, double>>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static string pendingLoad;
		static double fixedAccumulator;
		static bool loadedThisFrame;

		sealed class KeyPlan { public KeyCode key; public int frames; public bool started; }
		static readonly List<KeyPlan> keyPlans = new List<KeyPlan>();
		static readonly List<List<Touch>> futureTouches = new List<List<Touch>>();

		static readonly Dictionary<(Type, string, bool), MethodInfo> methodCache = new Dictionary<(Type, string, bool), MethodInfo>();

		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray()) go.DestroyNow();
			objects.Clear();
			endOfFrameDestroys.Clear();
			timedDestroys.Clear();
			coroutines.Clear();
			pendingLoad = null;
			keyPlans.Clear();
			futureTouches.Clear();
			Input.held.Clear(); Input.down.Clear(); Input.up.Clear();
			Input.touches = new List<Touch>();
			Input.axes.Clear();
			openedURLs = new List<string>();
			quit = false;
			Application.levels.Clear();
			Application.levelName = "";
			Time.gameTime = 0; Time.levelTime = 0; Time.realTime = 0;
			Time.timeScale = 1f;
			fixedAccumulator = 0;
			frameCount = 0;
		}

		public static void LoadScene(string name)
		{
			foreach (GameObject go in objects.ToArray())
			{
				if (go.destroyed) continue;
				Transform root = go.transform;
				while (root.parentTransform != null) root = root.parentTransform;
				if (!root.gameObject.keepOnLoad) go.DestroyNow();
			}
			Application.levelName = name;
			if (!Application.levels.Contains(name)) Application.levels.Add(name);
			Time.levelTime = 0;
			loadedThisFrame = true;
			if (sceneBuilder != null) sceneBuilder(name);
		}

		public static void Frame()
		{
			loadedThisFrame = false;
			ApplyInput();

			foreach (MonoBehaviour mb in Scripts(false))
			{
				if (mb.started || !Runs(mb)) continue;
				mb.started = true;
				Call(mb, "Start", null, false, false);
			}

			fixedAccumulator += Time.Step * Time.timeScale;
			while (fixedAccumulator >= Time.Step - 1e-7)
			{
				fixedAccumulator -= Time.Step;
				foreach (MonoBehaviour mb in Scripts(true))
					if (Runs(mb)) Call(mb, "FixedUpdate", null, false, false);
			}

			foreach (MonoBehaviour mb in Scripts(true))
				if (Runs(mb)) Call(mb, "Update", null, false, false);

			// Unity calls LateUpdate after coroutines each frame; this loop never calls it.
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.done || co.lastStepFrame == frameCount) continue;
				Step(co);
			}
			coroutines.RemoveAll(c => c.done);

			var due = timedDestroys.FindAll(p => p.Value <= Time.gameTime + 1e-6);
			timedDestroys.RemoveAll(p => p.Value <= Time.gameTime + 1e-6);
			foreach (var p in due) p.Key.DestroyNow();
			var now = endOfFrameDestroys.ToArray();
			endOfFrameDestroys.Clear();
			foreach (Object o in now) o.DestroyNow();

			if (pendingLoad != null)
			{
				string name = pendingLoad;
				pendingLoad = null;
				LoadScene(name);
			}

			double dt = Time.deltaTime;
			Time.gameTime += dt;
			if (!loadedThisFrame) Time.levelTime += dt;
			Time.realTime += Time.Step;
			frameCount++;
		}

		public static IEnumerable<GameObject> Objects()
		{
			foreach (GameObject go in objects.ToArray())
				if (!go.destroyed) yield return go;
		}

		public static void Press(KeyCode k) { keyPlans.Add(new KeyPlan { key = k, frames = 1 }); }

		public static void Hold(KeyCode k, float seconds)
		{
			keyPlans.Add(new KeyPlan { key = k, frames = Math.Max(1, FrameCount(seconds)) });
		}

		public static void Touch(Vector2 position, TouchPhase phase, Vector2 delta)
		{
			TouchesAt(0).Add(new Touch { pos = position, touchPhase = phase, delta = delta });
		}

		public static void Tap(float x, float y)
		{
			Vector2 p = new Vector2(x, y);
			TouchesAt(0).Add(new Touch { pos = p, touchPhase = TouchPhase.Began, delta = Vector2.zero });
			TouchesAt(1).Add(new Touch { pos = p, touchPhase = TouchPhase.Ended, delta = Vector2.zero });
		}

		// A finger put down at x1,y1, moved in a straight line to x2,y2 over that time (a screen reports whole pixels),
		// and lifted there.
		public static void Drag(float x1, float y1, float x2, float y2, float seconds)
		{
			int frames = Math.Max(1, FrameCount(seconds));
			Vector2 last = new Vector2(x1, y1);
			TouchesAt(0).Add(new Touch { pos = last, touchPhase = TouchPhase.Began, delta = Vector2.zero });
			for (int i = 1; i <= frames; i++)
			{
				Vector2 p = new Vector2((float)Math.Round(x1 + (x2 - x1) * i / frames), (float)Math.Round(y1 + (y2 - y1) * i / frames));
				Vector2 delta = new Vector2(p.x - last.x, p.y - last.y);
				TouchesAt(i).Add(new Touch { pos = p, touchPhase = delta.x == 0 && delta.y == 0 ? TouchPhase.Stationary : TouchPhase.Moved, delta = delta });
				last = p;
			}
			TouchesAt(frames + 1).Add(new Touch { pos = last, touchPhase = TouchPhase.Ended, delta = Vector2.zero });
		}

		public static void SetAxis(string name, float value) { Input.axes[name] = value; }

		public static void Trigger(GameObject a, GameObject b, string phase)
		{
			string method = "OnTrigger" + phase + "2D";
			Collider2D ca = a.GetComponent<Collider2D>(), cb = b.GetComponent<Collider2D>();
			SendToEnabled(a, method, cb);
			SendToEnabled(b, method, ca);
		}

		public static void Collide(GameObject a, GameObject b, Vector2 normal, Vector2 relativeVelocity, bool stay = false)
		{
			string method = stay ? "OnCollisionStay2D" : "OnCollisionEnter2D";
			SendToEnabled(a, method, new Collision2D(b, normal, relativeVelocity));
			SendToEnabled(b, method, new Collision2D(a, -normal, -relativeVelocity));
		}

		// ---- internals ----

		// How many frames that much game time takes at 60 a second.
		public static int FrameCount(float seconds) { return (int)Math.Ceiling(seconds * 60.0 - 1e-4); }

		static List<Touch> TouchesAt(int offset)
		{
			while (futureTouches.Count <= offset) futureTouches.Add(new List<Touch>());
			return futureTouches[offset];
		}

		static void ApplyInput()
		{
			Input.down.Clear();
			Input.up.Clear();
			foreach (KeyPlan plan in keyPlans.ToArray())
			{
				if (!plan.started)
				{
					plan.started = true;
					Input.held.Add(plan.key);
					Input.down.Add(plan.key);
					plan.frames--;
				}
				else if (plan.frames > 0) plan.frames--;
				else
				{
					Input.held.Remove(plan.key);
					Input.up.Add(plan.key);
					keyPlans.Remove(plan);
				}
			}
			if (futureTouches.Count > 0) { Input.touches = futureTouches[0]; futureTouches.RemoveAt(0); }
			else Input.touches = new List<Touch>();
		}

		/// <summary>
		/// Only enabled scripts get collision and trigger messages here; Unity sends them to
		/// disabled scripts too.
		/// </summary>
		static void SendToEnabled(GameObject go, string method, object arg)
		{
			if (!Object.Alive(go)) return;
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour mb && !mb.destroyed && mb.enabled) Call(mb, method, arg, true, true);
		}

		static List<MonoBehaviour> Scripts(bool startedOnly)
		{
			var list = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
				foreach (Component c in go.components)
					if (c is MonoBehaviour mb && (!startedOnly || mb.started)) list.Add(mb);
			return list;
		}

		static bool Runs(MonoBehaviour mb)
		{
			return !mb.destroyed && mb.enabled && !mb.gameObject.destroyed && mb.gameObject.activeInHierarchy;
		}

		// Calls an instance method by name (public or private, declared on the type or a base).
		// withArg: a method with one parameter is preferred; one with none is also accepted.
		internal static void Call(MonoBehaviour mb, string name, object arg, bool hasArg, bool withArg)
		{
			MethodInfo m = Find(mb.GetType(), name, withArg);
			if (m == null) return;
			ParameterInfo[] ps = m.GetParameters();
			object[] args = null;
			if (ps.Length == 1)
			{
				Type pt = ps[0].ParameterType;
				args = new object[] { hasArg ? arg : (pt.IsValueType ? Activator.CreateInstance(pt) : null) };
			}
			// An exception thrown by a script method passes straight out of Frame and skips the
			// rest of it; Unity logs it and goes on with the other scripts.
			object result = m.Invoke(mb, BindingFlags.DoNotWrapExceptions, null, args, null);
			if (result is IEnumerator routine) Start(mb, routine);
		}

		static MethodInfo Find(Type type, string name, bool withArg)
		{
			var key = (type, name, withArg);
			MethodInfo found;
			if (methodCache.TryGetValue(key, out found)) return found;
			MethodInfo noArg = null, oneArg = null;
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name != name || m.IsGenericMethodDefinition) continue;
					int n = m.GetParameters().Length;
					if (n == 0 && noArg == null) noArg = m;
					if (n == 1 && oneArg == null) oneArg = m;
				}
				if (noArg != null || oneArg != null) break;
			}
			found = withArg ? (oneArg ?? noArg) : noArg;
			methodCache[key] = found;
			return found;
		}

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
		{
			var co = new Coroutine { owner = owner, routine = routine };
			if (routine == null) { co.done = true; return co; }
			coroutines.Add(co);
			Step(co);
			return co;
		}

		// One step: run to the next yield. Whatever is yielded means "continue next frame".
		static void Step(Coroutine co)
		{
			co.lastStepFrame = frameCount;
			if (co.owner.destroyed || co.owner.gameObject == null || co.owner.gameObject.destroyed) { co.done = true; return; }
			if (!co.routine.MoveNext()) co.done = true;
		}
	}
}
