// What the tests share: the engine is global, so tests run one at a time, each on the example's own start.
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// All tests share one engine, so every helper acts on global state.
/// </summary>
public static class Play
{
	// A device with no save: Unity starts the game's first scene.
	public static void FirstRun(bool free = false)
	{
		// Cleared before the boot so that no save from an earlier test reaches this one.
		PlayerPrefs.DeleteAll();
		Example.Boot(free);
	}

	// Runs the example's commands, one a line.
	public static void Do(params string[] lines)
	{
		foreach (string line in lines)
			Assert.True(Example.Do(line), line);
	}

	public static string Scene { get { return Application.loadedLevelName; } }

	// The script of that type on the object of that name.
	public static T Get<T>(string name) where T : Component
	{
		// GameObject.Find sees only active objects; a missing or inactive one throws here.
		return GameObject.Find(name).GetComponent<T>();
	}

	// A private field of a script, as the tests read the game's state.
	public static object Field(object script, string name)
	{
		// The Static flag lets static fields be read too; an unknown name throws.
		return script.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).GetValue(script);
	}
}
