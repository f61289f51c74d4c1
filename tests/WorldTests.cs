/*
 * Drives the menus with scripted input through Play.Do (axes, buttons, taps and waits) and checks
 * the loaded scene and the text and textures on screen. Every test begins with Start, directly or
 * through FinishFirstLevelAndRestart, and then opens the world select with PressPlay.
 * FinishFirstLevelAndRestart saves a finished first level and reboots the game. UnlockAll buys
 * coins and then the unlock in the shop, with purchases let through.
 */
using ChartboostSDK;
using UnityEngine;
using Xunit;

public class WorldTests
{
	// A device where the first cutscene was seen: Play leads to the world select.
	static void Start(bool free = false)
	{
		Play.FirstRun(free);
		Play.Do("wait 12");
		PlayerPrefs.SetInt("cutscene1", 1);
	}

	// From the main screen: the stick onto Play, the action button.
	static void PressPlay()
	{
		Play.Do("axis Axis 1 -1", "axis Axis 1 0", "JoystickButton0", "wait 3");
	}

	/// <summary>
	/// Pushes the axis to value and back to 0, waiting half a second after each push, so times
	/// gives that many separate pushes.
	/// </summary>
	static void Stick(string axis, int value, int times)
	{
		for (int i = 0; i < times; i++)
			Play.Do("axis " + axis + " " + value, "axis " + axis + " 0", "wait 0.5");
	}

	// Level 1-1 finished with the first silver coin, the gold coin and the clock (saved as the level's finish saves
	// them), then the game started again.
	static void FinishFirstLevelAndRestart()
	{
		Start();
		PressPlay();
		Play.Do("JoystickButton0", "wait 4", "tap 100 600", "wait 1");
		Assert.Equal("101", Play.Scene);
		StaticScript.updateValues("levelFinish", new[] {true, false, true, true}, new bool[StaticScript.missions.Length], new bool[StaticScript.shopItems.Length]);
		// The values are saved before the reboot, so the world select opened afterwards shows
		// them.
		Example.Boot();
		Play.Do("wait 12");
	}

	// Coins bought with the store letting purchases through, then "Unlock All Levels" bought in the shop.
	static void UnlockAll()
	{
		Play.Do("tap 1100 680", "wait 3");
		// Purchases are let through before the store item is tapped.
		BillingStore.TestAllowPurchases(true);
		Play.Do("tap 300 60", "wait 2");
		Stick("Axis 2", 1, 16);
		Play.Do("JoystickButton0", "wait 0.5", "JoystickButton0", "wait 1", "Escape", "wait 3");
	}

	[Fact]
	public void WorldSelectShowsTheSavedCoinsClocksAndPercentAndOnlyTheUnlockedWorld()
	{
		FinishFirstLevelAndRestart();
		PressPlay();
		string screen = Example.Screen();
		Assert.Contains("text chapterLabel: Chapter 1", screen);
		Assert.Contains("text chapterNumbers: `2/63 / ^1/21", screen);
		Assert.Contains("text chapterProcent: 3%", screen);
		Assert.Contains("text gameNumbers: `2/315 / ^1/105", screen);
		Assert.Contains("text gameProcent: 0%", screen);
		Assert.Contains("texture worldOkienko[1]: world1", screen);
		Assert.DoesNotContain("world2", screen);

		// With only the first world unlocked, neither a stick push nor a swipe may move the
		// carousel off chapter 1.
		Stick("Axis 1", 1, 1);
		EngineHost.Touch(new Vector2(900, 360), TouchPhase.Moved, new Vector2(-300, 0));
		Play.Do("wait 1");
		Assert.Contains("text chapterLabel: Chapter 1", Example.Screen());
		Assert.DoesNotContain("world2", Example.Screen());
	}

	[Fact]
	public void LevelSelectShowsEachLevelsCoinsClockAndLockAndLoadsThePickedLevel()
	{
		FinishFirstLevelAndRestart();
		PressPlay();
		Play.Do("JoystickButton0", "wait 4");
		string screen = Example.Screen();
		Assert.Contains("texture _okienko1: buttons[51]", screen);
		Assert.Contains("texture _okienkoCoin1: buttons[54]", screen);
		Assert.Contains("texture _okienkoClock1: buttons[56]", screen);
		Assert.Contains("texture _okienkoCoin2: buttons[52]", screen);
		// Levels 2 to 21 must all show the same locked texture.
		for (int i = 2; i <= 21; i++)
			Assert.Contains("texture _okienko" + i + ": buttons[49]", screen);

		Play.Do("tap 270 600", "wait 2");
		Assert.Equal("mainMenu", Play.Scene);
		Stick("Axis 1", 1, 1);
		Play.Do("JoystickButton0", "wait 1");
		Assert.Equal("101", Play.Scene);
	}

	[Fact]
	public void AfterUnlockAllTheCarouselRunsThroughFiveWorldsAndRageModeLoadsTheRageLevel()
	{
		Start();
		PressPlay();
		UnlockAll();
		PressPlay();
		// Six pushes right end on chapter 5, and four back return to chapter 1, so the asserts
		// expect the carousel to stop at its fifth world rather than wrap.
		Stick("Axis 1", 1, 6);
		Play.Do("wait 1");
		string screen = Example.Screen();
		Assert.Contains("text chapterLabel: Chapter 5", screen);
		Assert.Contains("text chapterNumbers: `0/126 / ^0/42", screen);
		Assert.Contains("text gameNumbers: `0/630 / ^0/210", screen);

		Stick("Axis 1", -1, 4);
		Assert.Contains("text chapterLabel: Chapter 1", Example.Screen());

		Play.Do("JoystickButton0", "wait 4", "tap 100 60", "wait 6");
		Assert.Contains("texture _okienko21: buttons[59]", Example.Screen());
		Play.Do("tap 1200 600", "wait 1");
		Assert.Equal("607", Play.Scene);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void FreeVariantShowsACachedInterstitialBeforeTheLevelOrWaitsWithoutOne(bool cached)
	{
		Start(free: true);
		if (cached) Chartboost.TestCacheInterstitial(CBLocation.Default);
		PressPlay();
		Play.Do("JoystickButton0", "wait 4", "tap 100 600", "wait 2");
		Assert.Equal("mainMenu", Play.Scene);
		// The interstitial is visible only when one was cached; otherwise the level loads after a
		// wait.
		Assert.Equal(cached, Chartboost.isImpressionVisible());
		if (cached) Chartboost.TestDismiss();
		else Play.Do("wait 7");
		Play.Do("wait 1");
		Assert.Equal("101", Play.Scene);
	}
}
