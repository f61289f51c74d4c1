// The host's part of the game, shared by the example program and the tests: starts the first scene, turns typed
// commands into frames and input, and tells what is on screen in words.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using UnityEngine;

/// <summary>
/// The class is static, so the example program and the tests drive the same single game, one launch
/// at a time.
/// </summary>
public static class Example
{
	// Unity launches the game and loads the first scene: the game's classes and the outside SDKs start fresh, the save
	// (PlayerPrefs) stays as it is on the device.
	public static void Boot(bool free = false)
	{
		// The engine is reset and the game's statics are restored before the scene builder is set
		// and the first scene loads, so that scene starts from launch values and not from the last
		// run's.
		EngineHost.Reset();
		Fresh(typeof(StartScript).Assembly);
		Fresh(typeof(BillingStore).Assembly);
		EngineHost.sceneBuilder = Scenes.Build;
		Scenes.free = free;
		EngineHost.LoadScene("start");
	}

	// Static fields as a new process has them (the engine's own state is reset by EngineHost.Reset): their values at the
	// first launch are kept and given back at each later one, arrays and collections as copies.
	static readonly Dictionary<FieldInfo, object> launchStatics = new Dictionary<FieldInfo, object>();

	/// <summary>
	/// The first call for an assembly records each field after its class constructor has run. Every
	/// later call puts a fresh copy of that record back. The record is itself a copy, so changes to
	/// the live array or collection never reach it.
	/// </summary>
	static void Fresh(Assembly assembly)
	{
		List<Type> types = new List<Type>(assembly.GetTypes());
		// a singleton's instance lives in its constructed generic base (SA_Singleton<GooglePlayConnection>), which
		// GetTypes does not list
		foreach (Type t in assembly.GetTypes())
			if (t.BaseType != null && t.BaseType.IsConstructedGenericType && t.BaseType.Assembly == assembly) types.Add(t.BaseType);
		// A constructed base shared by several types appears once per type. The repeat only sets
		// the same value again.
		foreach (Type t in types)
		{
			// UnityEngine types are left to EngineHost.Reset. An open generic type has no static
			// storage of its own, and reading its fields would throw.
			if (t.Namespace == "UnityEngine" || t.IsGenericTypeDefinition) continue;
			// A class constructor runs once per process, so only the first launch sees its initial
			// values. Running it here guarantees it has happened before the first read; later
			// calls find it done and rely on the record.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(t.TypeHandle);
			// With DeclaredOnly, an inherited static is handled with the type that declares it.
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				// A const has no storage and a readonly field is not set back, so a readonly
				// collection keeps its contents from launch to launch.
				if (f.IsLiteral || f.IsInitOnly) continue;
				object value;
				// Null is recorded like any other value and given back as null.
				if (!launchStatics.TryGetValue(f, out value))
					launchStatics[f] = value = Copy(f.GetValue(null));
				f.SetValue(null, Copy(value));
			}
		}
	}

	/// <summary>
	/// The copy is shallow: the array or collection is new but its elements are the same objects. A
	/// string is enumerable but immutable, so it is shared. A collection type needs a constructor
	/// that takes the old collection, or Activator throws MissingMethodException.
	/// </summary>
	static object Copy(object value)
	{
		if (value is Array a) return a.Clone();
		if (value is System.Collections.IEnumerable && !(value is string)) return Activator.CreateInstance(value.GetType(), value);
		return value;
	}

	// Runs one command; false when it is not one.
	public static bool Do(string line)
	{
		// Words are split on spaces only, so a tab stays inside a word.
		string[] w = line.Trim().Split(new[] {' '}, StringSplitOptions.RemoveEmptyEntries);
		// A blank line is accepted and does nothing.
		if (w.Length == 0) return true;
		KeyCode key;
		// seconds keeps 0.5 when drag has no sixth word.
		float a, b, c, d, seconds = 0.5f;
		switch (w[0])
		{
		case "wait":
			// wait <seconds> runs the number of frames EngineHost.FrameCount gives for that time.
			// Extra words are ignored.
			if (w.Length < 2 || !Number(w[1], out a)) return false;
			Frames(EngineHost.FrameCount(a));
			return true;
		case "hold":
			// hold <KeyCode> <seconds>. KeyCode names are case-sensitive, and a number is also
			// accepted as a KeyCode value.
			if (w.Length < 3 || !Enum.TryParse(w[1], out key) || !Number(w[2], out a)) return false;
			EngineHost.Hold(key, a);
			Frames(EngineHost.FrameCount(a) + 2);
			return true;
		case "tap":
			if (w.Length < 3 || !Number(w[1], out a) || !Number(w[2], out b)) return false;
			EngineHost.Tap(a, b);
			Frames(2);
			return true;
		case "drag":
			// drag <x1> <y1> <x2> <y2> [seconds]. Because && binds tighter than ||, the sixth word
			// is parsed only when it is present.
			if (w.Length < 5 || !Number(w[1], out a) || !Number(w[2], out b) || !Number(w[3], out c) || !Number(w[4], out d)
				|| w.Length > 5 && !Number(w[5], out seconds)) return false;
			EngineHost.Drag(a, b, c, d, seconds);
			// The move gets at least one frame even when seconds is 0, plus two more frames.
			Frames(Math.Max(1, EngineHost.FrameCount(seconds)) + 2);
			return true;
		case "axis":
			// axis <name> <value>. The last word is the value and every word between is the name,
			// joined with single spaces. So "axis Axis 2 -1" sets "Axis 2" to -1.
			if (w.Length < 3 || !Number(w[w.Length - 1], out a)) return false;
			EngineHost.SetAxis(string.Join(" ", w, 1, w.Length - 2), a);
			Frames(1);
			return true;
		case "hit":
			if (w.Length < 2) return false;
			// The name is cut from the trimmed line, not from the words, so spaces inside it stay
			// as typed. Since w[0] is "hit", characters 0 to 3 are "hit" and its space.
			Hit(line.Trim().Substring(4).Trim());
			return true;
		}
		// A single word that parses as a KeyCode is a press. Anything else is not a command.
		if (w.Length == 1 && Enum.TryParse(w[0], out key))
		{
			EngineHost.Press(key);
			Frames(2);
			return true;
		}
		return false;
	}

	// The Player touches the named object, as the engine's physics would report it.
	public static void Hit(string name)
	{
		// If either object is missing, nothing happens and no frame runs, though Do still reports
		// the command as done.
		GameObject player = GameObject.Find("Player");
		GameObject other = GameObject.Find(name);
		if (player == null || other == null) return;
		// A trigger collider gets an Enter trigger. Anything else gets a collision with normal (0,
		// 1) at the player's velocity, or zero velocity without a rigidbody.
		if (other.collider2D != null && other.collider2D.isTrigger)
			EngineHost.Trigger(player, other, "Enter");
		else
			EngineHost.Collide(player, other, new Vector2(0, 1), player.rigidbody2D != null ? player.rigidbody2D.velocity : Vector2.zero);
		Frames(1);
	}

	// Where the screen of a scene that ends during a command is shown (the example: standard output).
	public static TextWriter sceneEnds = TextWriter.Null;

	public static void Frames(int n)
	{
		// Stops early once the game has quit.
		for (int i = 0; i < n && !EngineHost.quit; i++)
		{
			string scene = Application.loadedLevelName;
			// The screen is built before every frame, but only while sceneEnds is set. The old
			// scene is already gone by the time the change is noticed.
			string before = sceneEnds == TextWriter.Null ? null : Screen();
			EngineHost.Frame();
			if (before != null && Application.loadedLevelName != scene) sceneEnds.Write(before);
		}
	}

	// The scene's name, in a level the Player's velocity, each shown text and each visible texture.
	public static string Screen()
	{
		StringBuilder sb = new StringBuilder("scene: " + Application.loadedLevelName + "\n");
		GameObject player = GameObject.Find("Player");
		if (player != null && player.rigidbody2D != null)
		{
			Vector2 v = player.rigidbody2D.velocity;
			// Adding 0 turns a rounded -0 into 0, so a speed such as -0.04 does not print as -0.
			sb.Append(string.Format(CultureInfo.InvariantCulture, "player velocity: {0}, {1}\n", Math.Round(v.x, 1) + 0, Math.Round(v.y, 1) + 0));
		}
		foreach (GameObject go in EngineHost.Objects())
		{
			if (!Active(go)) continue;
			GUIText text = go.GetComponent<GUIText>();
			// Skipped are disabled or empty texts, alpha of 0.01 or less, the shadow copy of a
			// shadowed text, and positions outside OnScreen. Line breaks become " / " so each
			// object stays on one line.
			if (text != null && text.enabled && text.text != "" && text.color.a > 0.01f && !IsShadow(go) && OnScreen(go.transform.position))
				sb.Append("text ").Append(go.name).Append(": ").Append(text.text.Replace("\n", " / ")).Append('\n');
			GUITexture texture = go.GetComponent<GUITexture>();
			// A texture must be set, must pass the same alpha threshold, and must overlap the
			// screen.
			if (texture != null && texture.enabled && texture.texture != null && texture.color.a > 0.01f && Visible(go, texture.pixelInset))
				sb.Append("texture ").Append(go.name).Append(": ").Append(texture.texture.name).Append('\n');
		}
		return sb.ToString();
	}

	/// <summary>
	/// The check walks the object and every parent, so one inactive ancestor hides it.
	/// </summary>
	public static bool Active(GameObject go)
	{
		for (Transform t = go.transform; t != null; t = t.parent)
			if (!t.gameObject.activeSelf) return false;
		return true;
	}

	static bool IsShadow(GameObject go)
	{
		// Only a child named ...Shadow under a guiTextShadow counts as a shadow. Another text
		// whose name ends in Shadow is still listed.
		return go.name.EndsWith("Shadow") && go.transform.parent != null && go.transform.parent.GetComponent<guiTextShadow>() != null;
	}

	static bool OnScreen(Vector3 p)
	{
		// Viewport units: x must lie in (-0.1, 1) and y in (-0.1, 1.1), bounds excluded.
		return p.x > -0.1f && p.x < 1f && p.y > -0.1f && p.y < 1.1f;
	}

	static bool Visible(GameObject go, Rect inset)
	{
		// a 0x0 inset leaves the size to the scale: the whole screen at 1, nothing at 0
		if (inset.width == 0 && inset.height == 0) return go.transform.localScale.x > 0 && OnScreen(go.transform.position);
		// The pixel rectangle is the viewport position times the screen size, plus the inset. On
		// 800 px wide, x 0.5 with inset x -400 and width 800 spans 0 to 800.
		float x = go.transform.position.x * UnityEngine.Screen.width + inset.x;
		float y = go.transform.position.y * UnityEngine.Screen.height + inset.y;
		return x < UnityEngine.Screen.width && x + inset.width > 0 && y < UnityEngine.Screen.height && y + inset.height > 0;
	}

	static bool Number(string s, out float value)
	{
		// Invariant culture makes "0.5" read the same on every machine, and a comma is never a
		// decimal point.
		return float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}
}
