// A level: start, pause menu, in-game settings, death, finish, missions and the rate prompt (J19-J25).
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

public class LevelTests
{
	// First run, then the main menu for a while, as a player would get there.
	static void ToMenu(bool free = false)
	{
		Play.FirstRun(free);
		Play.Do("wait 13");
		Assert.Equal("mainMenu", Play.Scene);
	}

	// Loads the level and, on a first entry to its world, skips the cutscene with two presses.
	static void Enter(string level)
	{
		Application.LoadLevel(level);
		Play.Do("wait 0.1");
		if (Play.Scene.StartsWith("cutscene")) Play.Do("Space", "Space", "wait 1.5");
		Assert.Equal(level, Play.Scene);
		Play.Do("wait 2");
	}

	// Coins as the store's answer brings them (the 1400 coins pack).
	static void CoinPacks(int n)
	{
		for (int i = 0; i < n; i++) Play.Get<mainMenuScript>("mainMenu").addExtraCoins(4);
	}

	// Buys one of each item in the shop.
	static void Buy(params int[] items)
	{
		foreach (int item in items)
		{
			bool[] bought = new bool[StaticScript.shopItems.Length];
			int[] amounts = new int[StaticScript.shopItems.Length];
			bought[item] = true;
			amounts[item] = 1;
			Assert.True(StaticScript.updateValues("shop+", null, null, bought, amounts, 0));
		}
	}

	static int PowerUps(int item)
	{
		int[] factor = {63, 12, 86, 95};
		return ObscuredPrefs.GetInt(StaticScript.shopItems[item]) / StaticScript.randGlobal / factor[item] - 1;
	}

	static _levelManager Manager { get { return Play.Get<_levelManager>("_levelManager"); } }

	[Fact]
	public void LevelStartShowsGoRunsTheTimerPlaysTheThemeAndCountsTheStart()
	{
		ToMenu();
		Application.LoadLevel("101");
		Play.Do("wait 0.3");
		Assert.Contains(": buttons[16]", Example.Screen());
		Play.Do("wait 1");
		string timer = Play.Get<GUIText>("levelTimerGUISetne").text;
		Play.Do("wait 0.5");
		Assert.NotEqual(timer, Play.Get<GUIText>("levelTimerGUISetne").text);
		AudioSource music = Play.Get<AudioSource>("_muzyka");
		Assert.Equal("gameTheme", music.clip.name);
		Assert.True((bool)Play.Field(music, "playing"));
		Assert.Equal(1, PlayerPrefs.GetInt("levelsStarted"));
	}

	[Fact]
	public void LevelStartsAfterBuyingEveryCheat()
	{
		ToMenu();
		CoinPacks(2);
		Buy(4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14);
		Enter("101");
		Play.Do("Escape", "wait 0.5");
		string screen = Example.Screen();
		Assert.Contains("text cheat4: Rainbow", screen);
		Assert.Contains("text cheat7: Skeleton Key", screen);
	}
}
