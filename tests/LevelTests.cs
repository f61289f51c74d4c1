// A level: start, pause menu, in-game settings, death, finish, missions and the rate prompt.
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

public class LevelTests
{
	// First run, then the main menu for a while, as a player would get there.
	internal static void ToMenu(bool free = false)
	{
		// Passing true gives the free run that the interstitial death test relies on; every other
		// test takes the default.
		Play.FirstRun(free);
		// Thirteen seconds of play time, and the assert below proves the menu was reached within
		// it, so each test starts from the same scene.
		Play.Do("wait 13");
		Assert.Equal("mainMenu", Play.Scene);
	}

	// Loads the level and, on a first entry to its world, skips the cutscene with two presses.
	internal static void Enter(string level)
	{
		Application.LoadLevel(level);
		// A tenth of a second lets the load settle into either the level or a cutscene before the
		// scene name is read.
		Play.Do("wait 0.1");
		// Only a first entry to a world lands on a cutscene; on later entries the scene is already
		// the level and nothing is pressed.
		if (Play.Scene.StartsWith("cutscene")) Play.Do("Space", "Space", "wait 1.5");
		Assert.Equal(level, Play.Scene);
		// Two more seconds puts the level past its opening transition, so the hits, taps and
		// pauses that callers send land in play.
		Play.Do("wait 2");
	}

	// Coins as the store's answer brings them (the 1400 coins pack).
	static void CoinPacks(int n)
	{
		// Play.Get looks the handler up on the object named mainMenu, and every caller runs this
		// right after ToMenu, while that scene is loaded and before any level is entered.
		for (int i = 0; i < n; i++) Play.Get<mainMenuScript>("mainMenu").addExtraCoins(4);
	}

	// Buys one of each item in the shop.
	static void Buy(params int[] items)
	{
		foreach (int item in items)
		{
			// Fresh arrays on each pass, sized to the shop list, so only this item is flagged. For
			// example, Buy(0, 2) makes two calls, the first with only bought[0] set and amounts[0]
			// = 1.
			bool[] bought = new bool[StaticScript.shopItems.Length];
			int[] amounts = new int[StaticScript.shopItems.Length];
			bought[item] = true;
			amounts[item] = 1;
			// The test fails at the first item whose shop call returns false, and the items after
			// it are not tried.
			Assert.True(StaticScript.updateValues("shop+", null, null, bought, amounts, 0));
		}
	}

	// A hazard of that tag in the level, where the Player can touch it.
	static void Hazard(string tag)
	{
		// The name "hazard" is what the tests' "hit hazard" step finds; the trigger collider is
		// what lets that contact register.
		GameObject go = new GameObject("hazard");
		go.tag = tag;
		go.AddComponent<BoxCollider2D>().isTrigger = true;
	}

	// Takes the gold coin after that many seconds in the level and goes past the "tap to continue" to the post screen.
	static void Finish(float seconds = 0)
	{
		// With the default 0 no extra wait is added, so the coin is taken as soon as the caller
		// gets here.
		if (seconds > 0) Play.Do("wait " + seconds);
		// The first 4 seconds bring up the screen with "Tap to continue", the tap at 600 400
		// passes it, and the second 4 seconds reach the post screen with its next button.
		Play.Do("hit _coinGold", "wait 4", "tap 600 400", "wait 4");
	}

	// Power-ups of that kind (0 extra jump, 1 magnet, 2 helmet, 3 bullet time) in the save.
	static int PowerUps(int item)
	{
		int[] factor = {63, 12, 86, 95};
		// Integer division throughout. A saved value of randGlobal × 63 × 2 gives 2 / 1 − 1 = 1
		// extra jump, while a saved 0 gives −1.
		return ObscuredPrefs.GetInt(StaticScript.shopItems[item]) / StaticScript.randGlobal / factor[item] - 1;
	}

	[Fact]
	public void LevelStartShowsGoRunsTheTimerPlaysTheThemeAndCountsTheStart()
	{
		ToMenu();
		Application.LoadLevel("101");
		Play.Do("wait 0.3");
		// At 0.3 s the transition texture still spans the full 1920 pixels.
		Assert.Equal(1920, Play.Get<GUITexture>("circleTransition").pixelInset.width);
		Assert.Contains(": buttons[16]", Example.Screen());
		Play.Do("wait 1");
		// Two readings half a second apart must differ, which shows the timer is counting.
		string timer = Play.Get<GUIText>("levelTimerGUISetne").text;
		Play.Do("wait 0.5");
		Assert.NotEqual(timer, Play.Get<GUIText>("levelTimerGUISetne").text);
		AudioSource music = Play.Get<AudioSource>("_muzyka");
		Assert.Equal("gameTheme", music.clip.name);
		Assert.True(music.loop);
		// Only the level load counts as a start; the first run and the menu leave the counter at 0
		// before it.
		Assert.Equal(1, PlayerPrefs.GetInt("levelsStarted"));
	}

	[Fact]
	public void LevelStartsAfterBuyingEveryCheat()
	{
		ToMenu();
		// Two packs are bought because all eleven items from 4 to 14 go through Buy, which asserts
		// each purchase.
		CoinPacks(2);
		Buy(4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14);
		Enter("101");
		// Escape opens the pause menu, whose screen dump lists the bought cheats by name.
		Play.Do("Escape", "wait 0.5");
		string screen = Example.Screen();
		Assert.Contains("text cheat4: Rainbow", screen);
		Assert.Contains("text cheat7: Skeleton Key", screen);
	}

	[Fact]
	public void RageLevelPlaysTheRageTheme()
	{
		ToMenu();
		Enter("601");
		Assert.Equal("gameThemeRage", Play.Get<AudioSource>("_muzyka").clip.name);
	}

	[Theory]
	[InlineData("201", "cutscene2")]
	[InlineData("1001", "cutscene5")]
	public void FirstEntryToAWorldGoesToItsCutsceneAndOnlyOnce(string level, string cutscene)
	{
		// The cutscene skip in Enter is written out here so that the cutscene's scene name can be
		// asserted before the presses.
		ToMenu();
		Application.LoadLevel(level);
		Play.Do("wait 0.1");
		Assert.Equal(cutscene, Play.Scene);
		Play.Do("Space", "Space", "wait 1.5");
		Assert.Equal(level, Play.Scene);
		// A second load of the same level skips the cutscene, because the world has already been
		// entered once.
		Application.LoadLevel(level);
		Play.Do("wait 0.1");
		Assert.Equal(level, Play.Scene);
	}

	[Theory]
	[InlineData("Escape")]
	[InlineData("JoystickButton1")]
	[InlineData("tap 1200 650")]
	public void PauseMenuOpensAndResumes(string input)
	{
		ToMenu();
		Enter("101");
		Play.Do(input, "wait 0.5");
		// While paused the time scale is compared against a small bound, not tested as exactly 0.
		Assert.True(Time.timeScale < 0.01f);
		string screen = Example.Screen();
		Assert.Contains("texture menuButton: buttons[0]", screen);
		Assert.Contains("texture settingsButton: buttons[10]", screen);
		Assert.Contains("texture reloadButton: buttons[2]", screen);
		// No cheats were bought in this test, so the pause menu shows this text instead of a list.
		Assert.Contains("No cheats available", screen);
		// The same input that opened the menu closes it, which brings the time scale back to
		// exactly 1.
		Play.Do(input, "wait 0.5");
		Assert.Equal(1f, Time.timeScale);
		Assert.DoesNotContain("menuButton", Example.Screen());
	}

	[Fact]
	public void UnlimitedPowerUpsAreUsedFromThePauseMenuWithoutPaying()
	{
		ToMenu();
		CoinPacks(1);
		Buy(17);
		Enter("101");
		// The tap at 1200 220 in the pause menu fires the power-up, whose clock flash appears in
		// the screen dump a tenth of a second later.
		Play.Do("Escape", "wait 0.5", "tap 1200 220", "wait 0.1");
		Assert.Contains("texture powerUpFlash(Clone): clockFlash", Example.Screen());
		Play.Do("Escape", "wait 0.5");
		// The test takes a count of 0 for kind 3 after the use as proof that the use drew nothing
		// from the save.
		Assert.Equal(0, PowerUps(3));
	}

	[Fact]
	public void PauseMenuRestartReloadsTheLevelAndMenuLeavesToTheLevelSelect()
	{
		ToMenu();
		Enter("101");
		Play.Do("Escape", "wait 0.5", "tap 1150 60", "wait 1.5");
		Assert.Equal("101", Play.Scene);
		// The reload counts as a second start.
		Assert.Equal(2, PlayerPrefs.GetInt("levelsStarted"));
		// After the reload, the pause menu is opened again; the tap at 700 60 leaves to the main
		// menu.
		Play.Do("wait 1", "Escape", "wait 0.5", "tap 700 60", "wait 1");
		Assert.Equal("mainMenu", Play.Scene);
		// menuType is private, so it is read through Play.Field.
		Assert.Equal("levelSelect", Play.Field(Play.Get<mainMenuScript>("mainMenu"), "menuType"));
	}

	[Theory]
	[InlineData(false, 2)]
	[InlineData(true, 3)]
	public void PauseMenuTurnsOnAtMostTwoCheatsUnlessUnlimitedAndTheyApplyAfterRestart(bool unlimited, int on)
	{
		ToMenu();
		CoinPacks(1);
		Buy(5, 6, 7);
		if (unlimited) Buy(16);
		Enter("101");
		// The three taps at x 500 toggle the three cheat rows, and the tap at 1150 60 restarts the
		// level so the cheats take effect.
		Play.Do("Escape", "wait 0.5", "tap 500 360", "tap 500 210", "tap 500 60", "tap 1150 60", "wait 1.5");
		Assert.Equal(2, PlayerPrefs.GetInt("levelsStarted"));
		// Counts how many of the three saved flags read true: 2 without item 16 and 3 with it.
		Assert.Equal(on, new[] {"5ch8ch19", "6ch9ch20", "7ch10ch21"}.Count(ObscuredPrefs.GetBool));
		move player = Play.Get<move>("Player");
		// Play.Field returns an object, and unboxing needs the field's exact type, so the cast
		// must stay byte.
		Assert.Equal(2, (byte)Play.Field(player, "jumpLimit"));
		Assert.True((bool)Play.Field(player, "extraJumpPermCheat"));
		// The third cheat is the one refused without item 16, so only the unlimited case has the
		// skeleton key on.
		Assert.Equal(unlimited, (bool)Play.Field(player, "skeletonKeyCheat"));
	}

	[Fact]
	public void SettingsFromThePauseMenuSaveTheMusicVolumeAndTheZoomOpenTheJoypadScreenAndGoBackToThePause()
	{
		ToMenu();
		Enter("101");
		// The tap at 900 60 opens settings, and 0.6 s lets them appear.
		Play.Do("Escape", "wait 0.5", "tap 900 60", "wait 0.6");
		Assert.Contains("texture label: buttons[7]", Example.Screen());
		Assert.DoesNotContain("suwakText", Example.Screen());
		Play.Do("tap 788 520");
		// The same setting is saved as 50 in the prefs and held as 0.5 in the static field, which
		// means a 0 to 100 scale in one place and 0 to 1 in the other.
		Assert.Equal(50, PlayerPrefs.GetInt("musicVolume"));
		Assert.Equal(0.5f, StaticScript.musicVol);
		// These taps go through to the joypad screen; Escape from there returns to settings, not
		// to the pause menu.
		Play.Do("tap 700 315", "wait 0.5", "tap 800 315", "wait 1");
		Assert.Contains("text joyJump: Action/Jump - Joy 0", Example.Screen());
		Play.Do("Escape", "wait 1");
		Assert.DoesNotContain("joyJump", Example.Screen());
		Assert.Contains("texture label: buttons[7]", Example.Screen());
		// The zoom control is driven by the stick: the axis is held at 1 for half a second, then
		// released, then confirmed with button 0.
		Play.Do("tap 600 210", "wait 0.6", "axis Axis 1 1", "wait 0.5", "axis Axis 1 0", "JoystickButton0", "wait 1");
		float zoom = PlayerPrefs.GetFloat("cameraZoom");
		Assert.InRange(zoom, 21f, 30f);
		Play.Do("tap 600 210", "wait 0.6");
		// Reopening the zoom control shows that the saved zoom is the camera's actual size.
		Assert.Equal(zoom, Camera.main.orthographicSize);
		Assert.Contains("text cameraScaleText: Camera Zoom 66%", Example.Screen());
		// Two Escapes step back from settings to the pause menu, and the game stays paused
		// throughout.
		Play.Do("Escape", "wait 1", "Escape", "wait 0.6");
		Assert.DoesNotContain("texture label", Example.Screen());
		Assert.Contains("texture menuButton: buttons[0]", Example.Screen());
		Assert.True(Time.timeScale < 0.01f);
	}

	[Fact]
	public void HazardKillsThePlayerAndTheLevelReloads()
	{
		ToMenu();
		Enter("101");
		Hazard("killer");
		// At 0.75 s the death is saved and the Player is disabled, but the circle transition is
		// only partly closed and no reload has been counted yet.
		Play.Do("hit hazard", "wait 0.75");
		Assert.Equal(1, ObscuredPrefs.GetInt("killCount"));
		Assert.False(Play.Get<move>("Player").enabled);
		Assert.InRange(Play.Get<GUITexture>("circleTransition").pixelInset.width, 1, 1900);
		Assert.Equal(1, PlayerPrefs.GetInt("levelsStarted"));
		// One more second completes the transition and reloads the level, which counts as the
		// second start.
		Play.Do("wait 1");
		Assert.Equal("101", Play.Scene);
		Assert.Equal(2, PlayerPrefs.GetInt("levelsStarted"));
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void FreeVariantReloadsAfterDeathOnlyAfterAWaitOrTheInterstitial(bool adCached)
	{
		ToMenu(true);
		Enter("101");
		// Caching an interstitial beforehand is what makes one appear on death.
		if (adCached) ChartboostSDK.Chartboost.TestCacheInterstitial(ChartboostSDK.CBLocation.Default);
		Hazard("killer");
		Play.Do("hit hazard", "wait 1.5");
		// 1.5 s after the death no reload has happened in either case.
		Assert.Equal(1, PlayerPrefs.GetInt("levelsStarted"));
		Assert.Equal(adCached, ChartboostSDK.Chartboost.isImpressionVisible());
		// The ad has to be dismissed before the level can reload.
		if (adCached) ChartboostSDK.Chartboost.TestDismiss();
		Play.Do("wait 2");
		Assert.Equal(2, PlayerPrefs.GetInt("levelsStarted"));
	}

	[Theory]
	[InlineData(true, false, false)]
	[InlineData(false, true, false)]
	[InlineData(true, true, false)]
	[InlineData(true, true, true)]
	public void PowerUpsPaidFromThePauseMenuAndUnusedAreRefundedOnRestartOrFinish(bool jump, bool helmet, bool finish)
	{
		ToMenu();
		CoinPacks(1);
		// One extra jump (item 0) and one helmet (item 2), so each count starts at 1.
		Buy(0, 2);
		Enter("101");
		Play.Do("Escape", "wait 0.5");
		// Taps in the pause menu pay for the power-up at once: its count drops to 0 before any
		// play.
		if (jump) Play.Do("tap 1200 450");
		if (helmet) Play.Do("tap 1200 270");
		Play.Do("Escape", "wait 0.5");
		Assert.Equal(jump ? 0 : 1, PowerUps(0));
		Assert.Equal(helmet ? 0 : 1, PowerUps(2));
		// Finishing does not reload the level, so starts stay at 1 there and become 2 only on a
		// restart.
		if (finish) Finish();
		else Play.Do("Escape", "wait 0.5", "tap 1150 60", "wait 1.5");
		Assert.Equal(finish ? 1 : 2, PlayerPrefs.GetInt("levelsStarted"));
		// In every row both counts return to 1, because anything paid for and never used in play
		// comes back.
		Assert.Equal(1, PowerUps(0));
		Assert.Equal(1, PowerUps(2));
	}

	[Fact]
	public void GoldCoinFinishesTheLevelTalliesCoinsSavesTheRecordAndUnlocksTheNextLevel()
	{
		ToMenu();
		Enter("101");
		// Gold and one silver coin; together they make the 3 in the counter.
		Play.Do("hit _coinSilver1", "hit _coinGold", "wait 4");
		string screen = Example.Screen();
		Assert.Contains("text levelComplete: Level complete", screen);
		Assert.Contains("text levelTimeLabel: Limit: <color=yellow>5:50</color>", screen);
		Assert.Contains("text newRecord: New record", screen);
		Assert.Contains("text tapToContinue: Tap to continue", screen);
		Play.Do("tap 600 400", "wait 4");
		screen = Example.Screen();
		Assert.Contains("text coinCounter: 3", screen);
		Assert.Contains("texture nextButton: buttons[4]", screen);
		Assert.Equal(3, StaticScript.getCoins());
		// The time is bounded, not exact, because frame timing varies.
		Assert.InRange(StaticScript.getLevelTime(), 1f, 2.5f);
		Assert.Equal(2, ObscuredPrefs.GetInt("unlockedLevel"));
		// After finishing 101, the next level 102 is saved under this key.
		Assert.Equal("102", ObscuredPrefs.GetString("notPerfect"));
		Assert.Equal(1, PlayerPrefs.GetInt("levelsFinished"));
	}

	[Theory]
	[InlineData("tap 1150 60", "102", null)]
	[InlineData("tap 940 60", "101", null)]
	[InlineData("tap 700 60", "mainMenu", "levelSelect")]
	[InlineData("tap 1200 680", "mainMenu", "shop")]
	public void PostScreenGoesToTheNextLevelReplaysOrLeavesToTheMenuOrShop(string button, string scene, string menu)
	{
		ToMenu();
		Enter("101");
		Finish();
		Play.Do(button, "wait 1.5");
		Assert.Equal(scene, Play.Scene);
		// menuType is checked only for the two buttons that leave to the main menu.
		if (menu != null) Assert.Equal(menu, Play.Field(Play.Get<mainMenuScript>("mainMenu"), "menuType"));
	}

	[Fact]
	public void OnlyAFasterFinishReplacesTheRecordAndShowsNewRecord()
	{
		ToMenu();
		Enter("101");
		// One second of extra play sets the first record.
		Finish(1);
		float record = StaticScript.getLevelTime();
		Enter("101");
		// Two seconds is slower than the record, so the record stays unchanged.
		Finish(2);
		Assert.Equal(record, StaticScript.getLevelTime());
		Assert.DoesNotContain("New record", Example.Screen());
		// The best time prints as whole seconds, a colon, then hundredths padded to two digits;
		// for example, a record of 1.57 gives "1:57".
		Assert.Contains("Best time: <color=red>" + (int)record + ":" + ((int)(record % 1 * 100)).ToString("00"), Example.Screen());
		Enter("101");
		// With no extra wait this finish beats the record, which replaces it and shows "New
		// record".
		Finish();
		Assert.True(StaticScript.getLevelTime() < record);
		Assert.Contains("text newRecord: New record", Example.Screen());
	}

	[Fact]
	public void OnlyCoinsNotTakenBeforeAreAddedToTheSave()
	{
		ToMenu();
		Enter("101");
		Play.Do("hit _coinSilver1");
		Finish();
		Assert.Equal(3, StaticScript.getCoins());
		Enter("101");
		// A coin taken in an earlier finish is gone on the next entry.
		Assert.Null(GameObject.Find("_coinSilver1"));
		Play.Do("hit _coinSilver2");
		Finish(5);
		Assert.Contains("text coinCounter: 4", Example.Screen());
		// The second finish adds only silver2: 3 + 1 = 4. The gold coin, taken before, is not paid
		// again.
		Assert.Equal(4, StaticScript.getCoins());
	}

	[Theory]
	[InlineData("101", 1, 2)]
	[InlineData("121", 2, 1)]
	[InlineData("103 102", 1, 4)]
	public void FinishUnlocksTheNextLevelOrWorldAndAReplayNeverLocks(string levels, int world, int level)
	{
		ToMenu();
		// Levels are finished in the order written. For "103 102", finishing 103 unlocks level 4,
		// and replaying 102 afterwards leaves it at 4, not 3.
		foreach (string l in levels.Split(' '))
		{
			Enter(l);
			Finish();
		}
		Assert.Equal(world, ObscuredPrefs.GetInt("unlockedWorld"));
		Assert.Equal(level, ObscuredPrefs.GetInt("unlockedLevel"));
	}

	[Theory]
	[InlineData("521", "finishNormal")]
	[InlineData("1021", "finishRage")]
	public void LastStageOfTheLastWorldLeadsToTheEnding(string level, string ending)
	{
		ToMenu();
		Enter(level);
		Finish();
		// Space dismisses the mission screen, and the drag is then checked to scroll the mission
		// list back.
		Play.Do("Space", "wait 2", "drag 200 400 200 300");
		Assert.Equal(0f, Play.Get<_levelManager>("_levelManager").missionBox.transform.position.y); // a drag scrolls the missions back to the top
		// The tap at 1150 60 is the next button, which on a last stage leads to the ending scene.
		Play.Do("tap 1150 60", "wait 1");
		Assert.Equal(ending, Play.Scene);
	}

	[Fact]
	public void MetMissionShowsItsBoxPaysItsCoinsAndCountsIt()
	{
		ToMenu();
		Enter("405");
		Object.Destroy(GameObject.Find("fallingBlock")); // 4-5's falling block is gone
		Finish();
		string screen = Example.Screen();
		Assert.Contains("text infoTitle: .achievement unlocked. / +30`", screen);
		Assert.Contains("text infoName: U can touch this", screen);
		// Mission counts go to PlayerPrefs, while coins and mission flags go through StaticScript.
		Assert.Equal(1, PlayerPrefs.GetInt("achivsUnlocked"));
		Play.Do("Space", "wait 2");
		Assert.DoesNotContain("infoName", Example.Screen());
		// The 32 is the mission's 30 plus 2 from the level's own coins.
		Assert.Contains("text coinCounter: 32", Example.Screen());
		Assert.Equal(32, StaticScript.getCoins());
		Assert.True(StaticScript.checkMission(14));
	}

	[Theory]
	[InlineData("405", 0)]
	[InlineData("521", 2)]
	public void MissionsAreMetOnlyByTheirCondition(string level, int missions)
	{
		ToMenu();
		Enter(level);
		// 4-5's falling block stays; 5-21's check is pushed past 24 as 25 challenge rooms would
		if (level == "521") GameObject.Find("impossibruCheck").transform.position = new Vector3(0, 0, 25);
		Finish();
		// Two Space presses close up to two mission boxes, whichever number the level produced.
		Play.Do("Space", "wait 2", "Space", "wait 2");
		Assert.Equal(missions, PlayerPrefs.GetInt("achivsUnlocked"));
		// Missions are looked up by number: 17 is checked on 5-21 and 14 on 4-5.
		Assert.Equal(missions > 0, StaticScript.checkMission(level == "521" ? 17 : 14));
	}

	[Theory]
	[InlineData("tap 640 290", 300, true)]
	[InlineData("tap 640 200", 30, false)]
	[InlineData("tap 640 100", 1111, false)]
	public void RatePromptWhenTheStartsRunOutOpensTheStoreOrPutsItOff(string answer, int starts, bool store)
	{
		Play.FirstRun();
		// FirstRun plus 59 boots makes 60 starts, each a tenth of a second apart; after them the
		// start counter reads 0, the state in which a finish brings up the prompt.
		for (int i = 0; i < 59; i++)
		{
			Play.Do("wait 0.1");
			Example.Boot();
		}
		Play.Do("wait 13");
		Assert.Equal(0, ObscuredPrefs.GetInt("gameStartedGame"));
		Enter("101");
		Finish();
		Assert.Contains("texture popUpYes: rateItPromptYes", Example.Screen());
		// Each answer writes its own value to the start counter, and only the first answer opens
		// the store page.
		Play.Do(answer, "wait 1");
		Assert.DoesNotContain("popUpYes", Example.Screen());
		Assert.Equal(starts, ObscuredPrefs.GetInt("gameStartedGame"));
		// Whether the store was opened is read from the host's record of URLs opened during the
		// test.
		Assert.Equal(store, EngineHost.openedURLs.Contains("market://details?id=com.RnRVertigo"));
		// Once the prompt closes, the post screen's next button is reachable.
		Assert.Contains("texture nextButton: buttons[4]", Example.Screen());
	}
}
