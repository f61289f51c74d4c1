/*
 * Drives the main menu's info screens through the example: the shop's coin packs and coin
 * purchases, the offers screen, the achievements list, credits, and help with its statistics and
 * performance options. Each test starts from a first run on the main screen and opens one info
 * entry by its y. Purchases, videos and surveys give nothing until a test turns them on with its
 * Test calls. Results are read back from PlayerPrefs, ObscuredPrefs and StaticScript as well as
 * from the drawn screen; two tests first play into level 1-1 and call StaticScript.updateValues,
 * then reboot so the menus read that save.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

public class ShopTests
{
	// A first run on the main screen.
	static void Start()
	{
		// Prefs are cleared, so every test starts with 0 coins and only the first world unlocked.
		Play.FirstRun();
		Play.Do("wait 12");
	}

	// The info button at the bottom left, then one of its entries (y: 260 achievements, 360 shop, 450 credits,
	// 550 help).
	static void OpenInfo(int y)
	{
		// The first tap opens the info menu and the second picks the entry; 3 s lets that screen
		// come in.
		Play.Do("tap 100 100", "wait 0.5", "tap 100 " + y, "wait 3");
	}

	static void Stick(string axis, int value, int times)
	{
		// Unlike MenuTests' Stick, this one repeats the push; each push is followed by 0, so it
		// counts as one step.
		for (int i = 0; i < times; i++)
			Play.Do("axis " + axis + " " + value, "axis " + axis + " 0");
	}

	// Level 1-1 entered from the level select, so that the game's own save calls of a level run there.
	static void EnterFirstLevel()
	{
		// With the first cutscene marked seen, Play leads to the world select instead of the
		// cutscene.
		PlayerPrefs.SetInt("cutscene1", 1);
		// The push, the two action presses and the tap at (100, 600) lead from the main screen
		// through the selects to scene 101.
		Play.Do("axis Axis 1 -1", "axis Axis 1 0", "JoystickButton0", "wait 3", "JoystickButton0", "wait 4", "tap 100 600", "wait 2");
		Assert.Equal("101", Play.Scene);
	}

	[Fact]
	public void CoinsBuyAPowerUpAndUnlockAllLevelsOnce()
	{
		Start();
		OpenInfo(360);
		// Purchases are allowed, so the pack at (300, 60) pays its 250 coins.
		BillingStore.TestAllowPurchases(true);
		Play.Do("tap 300 60", "wait 2");
		Assert.Contains("text coinCounter: 250", Example.Screen());
		Assert.Contains("texture shopBar0: buttons[64]", Example.Screen());

		// The first power-up asks for 1 coin; Yes at (900, 360) buys one and leaves 249.
		Play.Do("tap 600 525", "wait 0.5");
		Assert.Contains("text BuyConfirmText: <size=120>Confirm?</size> / One Extra Jump for `1", Example.Screen());
		Play.Do("tap 900 360", "wait 2");
		Assert.Contains("text PowerUp0count: (1)", Example.Screen());
		Assert.Contains("text coinCounter: 249", Example.Screen());

		// Sixteen pushes reach bar 15, the unlock-all item; the first press asks, the second
		// confirms, and 200 coins go (249 to 49) for world 10 and level 21.
		Stick("Axis 2", 1, 16);
		Play.Do("JoystickButton0", "wait 0.5", "JoystickButton0", "wait 2");
		string screen = Example.Screen();
		Assert.Contains("text coinCounter: 49", screen);
		Assert.Contains("texture shopBar15: buttons[63]", screen);
		Assert.DoesNotContain("shopItem15price", screen);
		Assert.Equal(10, ObscuredPrefs.GetInt("unlockedWorld"));
		Assert.Equal(21, ObscuredPrefs.GetInt("unlockedLevel"));

		// On the bought item a press opens no confirmation and takes nothing, so the unlock is
		// sold once.
		Play.Do("JoystickButton0", "wait 0.5");
		Assert.DoesNotContain("BuyConfirmText", Example.Screen());
		Assert.Equal(49, StaticScript.getCoins());
	}

	[Fact]
	public void TooFewCoinsAreRefusedAndNoKeepsTheCoins()
	{
		Start();
		OpenInfo(360);
		BillingStore.TestAllowPurchases(true);
		// The 100-coin pack is paid, then No at (300, 360) leaves the power-up count at 0 and the
		// coins at 100.
		Play.Do("tap 100 60", "wait 2", "tap 600 525", "wait 0.5", "tap 300 360", "wait 2");
		Assert.Contains("text PowerUp0count: (0)", Example.Screen());
		Assert.Contains("text coinCounter: 100", Example.Screen());

		Stick("Axis 2", 1, 16);
		// Unlock-all costs more than the 100 coins held, so the press shows the refusal and the
		// tap closes it unbought.
		Play.Do("JoystickButton0", "wait 0.5");
		Assert.Contains("text BuyConfirmText: Not enough Coins / Tap to continue", Example.Screen());
		Play.Do("tap 640 360", "wait 2");
		Assert.Contains("texture shopBar15: buttons[64]", Example.Screen());
		Assert.Equal(100, StaticScript.getCoins());
		Assert.Equal(1, ObscuredPrefs.GetInt("unlockedWorld"));
	}

	[Fact]
	public void CoinPacksFailUnpaidAndAddTheirCoinsWhenPaid()
	{
		Start();
		OpenInfo(360);
		// Without allowed purchases, a pack fails and adds nothing.
		Play.Do("tap 100 60", "wait 1");
		Assert.Contains("text BuyConfirmText: Transaction failed / Tap to continue", Example.Screen());
		Play.Do("tap 640 360", "wait 1");
		Assert.Equal(0, StaticScript.getCoins());

		BillingStore.TestAllowPurchases(true);
		// The running totals add +100, +250, +600 and +1400 for the packs at x 100, 300, 500 and
		// 700.
		int[] totals = {100, 350, 950, 2350};
		for (int pack = 0; pack < 4; pack++)
		{
			Play.Do("tap " + (100 + pack * 200) + " 60", "wait 2");
			Assert.Contains("text coinCounter: " + totals[pack], Example.Screen());
		}
	}

	[Fact]
	public void MoreScreenHasNoVideoAndNoSurveyOnOfferByDefault()
	{
		Start();
		OpenInfo(360);
		Play.Do("tap 1000 60", "wait 3");
		Assert.Contains("text opcja1: No videos available at this moment", Example.Screen());
		Assert.Contains("text opcja2: Complete survey for extra `40", Example.Screen());
		// With nothing offered, the video and survey taps pay nothing; after 11 s the survey line
		// reports none available.
		Play.Do("tap 600 450", "tap 600 270", "wait 11");
		Assert.Contains("text opcja2: No surveys available at this moment", Example.Screen());
		Assert.Equal(0, StaticScript.getCoins());
	}

	[Fact]
	public void MoreScreenPaysForAWatchedVideoAndACompletedSurvey()
	{
		Start();
		OpenInfo(360);
		Play.Do("tap 1000 60", "wait 3");
		// The Test calls make a video and a survey available, and the 0.1 s wait lets the screen
		// update its lines.
		AdColony.TestOfferVideo(true);
		Pollfish.TestOfferSurvey();
		Play.Do("wait 0.1");
		Assert.Contains("text opcja1: Watch video for extra `4", Example.Screen());
		// The watched video pays 4; the survey tap only starts it, and its completion adds the 40,
		// making 44.
		Play.Do("tap 600 450", "wait 1");
		Assert.Equal(4, StaticScript.getCoins());

		Play.Do("tap 600 270", "wait 1");
		Pollfish.TestCompleteSurvey();
		Play.Do("wait 1");
		Assert.Equal(44, StaticScript.getCoins());
		Assert.Contains("text coinCounter: 44", Example.Screen());
	}

	[Fact]
	public void AchievementsListShowsAllMissionsDoneOrWithTheirReward()
	{
		Start();
		EnterFirstLevel();
		bool[] missions = new bool[StaticScript.missions.Length];
		missions[0] = true;
		// Only mission 0 is marked done; the reboot makes the list be built from this save.
		StaticScript.updateValues("levelFinish", new bool[4], missions, new bool[StaticScript.shopItems.Length]);
		Example.Boot();
		Play.Do("wait 12");
		OpenInfo(260);
		string screen = Example.Screen();
		Assert.Contains("text achievementUnlockedText0: Up the street / Complete chapter 1 in Normal Mode", screen);
		Assert.Contains("text achievementLockedText1: Down the street", screen);
		Assert.Contains("text achievementLockedPrice1: `25", screen);
		// The list has bars 0 to 21 and no bar 22.
		for (int i = 0; i < 22; i++)
			Assert.NotNull(GameObject.Find("achievementBar" + i));
		Assert.Null(GameObject.Find("achievementBar22"));
		Assert.Equal("Last one", GameObject.Find("achievementLockedText21").guiText.text);
	}

	[Fact]
	public void CreditsShowAndBackReturnsToTheMainScreen()
	{
		Start();
		OpenInfo(450);
		Assert.Contains("texture napisy: buttons[68]", Example.Screen());
		Assert.Contains("texture label: buttons[20]", Example.Screen());
		// The tap at (1200, 60) is Back, after which the credits texture is gone and the main
		// screen is drawn.
		Play.Do("tap 1200 60", "wait 3");
		Assert.DoesNotContain("napisy", Example.Screen());
		Assert.Contains("texture buttonPlay: buttons[0]", Example.Screen());
	}

	[Fact]
	public void HelpShowsTheGameplayTextAndTheStatisticsFromTheSave()
	{
		Start();
		EnterFirstLevel();
		// A trigger pad with the teleport script and one target is built by hand, so hitting it
		// records a teleport in the save.
		GameObject pad = new GameObject("teleportIn");
		pad.AddComponent<BoxCollider2D>().isTrigger = true;
		teleport tp = pad.AddComponent<teleport>();
		tp.target = new[] {new GameObject("teleportOut")};
		Play.Do("hit teleportIn");
		// This saves the level as finished with four flags set; after the reboot, the statistics
		// show it along with the level start and the teleport.
		StaticScript.updateValues("levelFinish", new[] {true, true, true, true}, new bool[StaticScript.missions.Length], new bool[StaticScript.shopItems.Length]);
		Example.Boot();
		Play.Do("wait 12");
		OpenInfo(550);
		Play.Do("tap 600 500", "wait 2");
		string text = ((TextAsset)Resources.Load("helpText")).text;
		// The gameplay text has to equal the helpText resource exactly.
		Assert.Equal(text, GameObject.Find("gameplay").guiText.text);
		Assert.Contains("text gameplay: Run left and right", Example.Screen());

		// Back, then the entry at (600, 330) opens the statistics list.
		Play.Do("tap 1200 60", "wait 2", "tap 600 330", "wait 2");
		string stats = GameObject.Find("statList").guiText.text;
		Assert.Contains("Level starts\t1\n", stats);
		Assert.Contains("Coins collected\t3/630\nTime bonuses collected\t1/210\n", stats);
		Assert.Contains("Teleportations\t1", stats);
	}

	[Fact]
	public void PerformanceOptionsAreSavedAsTheyAreSwitched()
	{
		Start();
		OpenInfo(550);
		// The two taps after opening Performance switch FPS display and the solid background on,
		// and each is saved at once.
		Play.Do("tap 600 150", "wait 2", "tap 600 500", "tap 600 400", "wait 0.5");
		Assert.Contains("text showFPS: Show FPS\t< on >", Example.Screen());
		Assert.Contains("text bacgroundType: Background\t< solid color >", Example.Screen());
		Assert.Equal(1, PlayerPrefs.GetInt("showFPS"));
		Assert.Equal(1, PlayerPrefs.GetInt("backgroundSolid"));

		// Three pushes reach the red line, and holding axis 1 for 5 s shows red at 1.00.
		Stick("Axis 2", 1, 3);
		Play.Do("axis Axis 1 1", "wait 5", "axis Axis 1 0");
		Assert.Contains("text bgSolidR: Red\t: 1.00", Example.Screen());
		Play.Do("tap 1200 60", "wait 1");
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("bgSolidR"));
		Assert.Equal(0.35f, PlayerPrefs.GetFloat("bgSolidG"), 3);

		// the joypad's back button, then its cancel while the stick is held sideways
		Play.Do("tap 600 150", "wait 2");
		Stick("Axis 2", 1, 5);
		Play.Do("axis Axis 1 -1", "wait 1", "axis Axis 1 0");
		Stick("Axis 2", 1, 1);
		Play.Do("JoystickButton0", "wait 1");
		Assert.DoesNotContain("bgSolidR", Example.Screen());
		Assert.Equal(0.38f, PlayerPrefs.GetFloat("bgSolidB"), 2);
		Play.Do("tap 600 150", "wait 2");
		Stick("Axis 2", 1, 3);
		Play.Do("axis Axis 1 1", "JoystickButton1", "axis Axis 1 0", "wait 1");
		Assert.DoesNotContain("bgSolidR", Example.Screen());
	}
}
