using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

// Cutscenes and endings (playerStorySceneManager). In Unity their steps and sounds are driven by the Animator's
// animation events; the engine stand-in plays no animation, so the events that lead on are sent as the animation
// would send them (SendMessage).
public class StoryTests
{
	// Cutscene 1 comes from Play on a first run; cutscene N (2-5) from the first entry to world N, whose level (as the
	// level select loads it) sends the game there and back.
	static void ReachCutscene(int n)
	{
		Play.FirstRun();
		Play.Do("wait 12");
		if (n == 1)
			Play.Do("axis Axis 1 -1", "axis Axis 1 0", "JoystickButton0", "wait 2");
		else
		{
			// For example n = 3 loads level "301", which sends the game to cutscene3.
			Application.LoadLevel(n + "01");
			Play.Do("wait 1");
		}
		Assert.Equal("cutscene" + n, Play.Scene);
	}

	static string After(int n)
	{
		return n == 1 ? "101" : n + "01";
	}

	// Cutscenes 2-5 skip back to their level with two key presses (LevelTests.FirstEntryToAWorldGoesToItsCutsceneAndOnlyOnce).
	[Fact]
	public void TwoTapsSkipTheCutsceneAndGoOn()
	{
		ReachCutscene(1);
		// The first tap only arms the skip: the scene and the flag stay as they were. The second
		// tap leads on and sets cutscene1.
		Play.Do("tap 640 360", "wait 2");
		Assert.Equal("cutscene1", Play.Scene);
		Assert.Equal(0, PlayerPrefs.GetInt("cutscene1"));
		Play.Do("tap 640 360", "wait 1.2");
		Assert.Equal("101", Play.Scene);
		Assert.Equal(1, PlayerPrefs.GetInt("cutscene1"));
		Play.Do("wait 1");
		Assert.Equal("101", Play.Scene);
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	public void CutsceneEndEventGoesOn(int n)
	{
		ReachCutscene(n);
		// The animation event that ends a cutscene.
		GameObject.Find("cutscene" + n).SendMessage("exitScene");
		Play.Do("wait 0.1");
		Assert.Equal(After(n), Play.Scene);
		Assert.Equal(1, PlayerPrefs.GetInt("cutscene" + n));
	}

	// A save with every coin and clock of levels 1-1..1-5 and 6-1..6-3, written by the game's own call at the end of
	// each level; the ending shows what it holds (normal: worlds 1-5; rage: all ten), then a key leads on.
	[Theory]
	[InlineData("finishNormal", "`15/315", "^5/105", "4%", "finishedNormal", "cutscene8")]
	[InlineData("finishRage", "`24/630", "^8/210", "3%", "finishedRage", "mainMenu")]
	public void EndingShowsTheSavesStatsThenAKeyLeadsOn(string ending, string coins, string clocks, string percent, string flag, string next)
	{
		Play.FirstRun();
		Play.Do("wait 12");
		foreach (string level in new[] {"101", "102", "103", "104", "105", "601", "602", "603"})
		{
			Application.LoadLevel(level);
			Play.Do("wait 0.1");
			Assert.Equal(level, Play.Scene);
			// Four pickups per level, 3 coins and 1 clock. Normal counts worlds 1-5 only, so 5
			// levels give 15 of 315 and 5 of 105. Rage counts all 8 levels: 24 of 630 and 8 of
			// 210.
			StaticScript.updateValues("levelFinish", new[] {true, true, true, true}, new bool[StaticScript.missions.Length], new bool[StaticScript.shopItems.Length]);
		}

		Application.LoadLevel(ending);
		Play.Do("wait 1");
		// The animation event that starts the ending's stats.
		GameObject.Find(ending).SendMessage("exitNormal");
		Play.Do("wait 2.5");
		string screen = Example.Screen();
		Assert.Contains("text GUIcongrats: Congratulations!", screen);
		Assert.Contains("text GUIcoins: " + coins, screen);
		Assert.Contains("text GUIclocks: " + clocks, screen);
		Assert.Contains("text GUIprocent: " + percent, screen);
		// Five more seconds without a key still leave the game on the ending.
		Play.Do("wait 5");
		Assert.Equal(ending, Play.Scene);
		Play.Do("Space", "wait 1.2");
		Assert.Equal(1, PlayerPrefs.GetInt(flag));
		Assert.Equal(next, Play.Scene);
	}
}
