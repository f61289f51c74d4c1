using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test starts with Play.FirstRun, on an empty save. Example.Boot starts the game again over
/// the same save, as the next run would.
/// </summary>
public class BootTests
{
	[Fact]
	public void FirstRunWritesSaveShowsLoadingAndPlayGoesToFirstCutscene()
	{
		Play.FirstRun();
		Play.Do("wait 1");
		// Exact equality: in the first second the start scene shows the logo and nothing else.
		Assert.Equal("scene: start\ntexture logo: logo\n", Example.Screen());
		Play.Do("wait 4");
		Assert.Contains("text loadingGUI: Loading", Example.Screen());
		Assert.True(ObscuredPrefs.GetBool("initiated"));
		// The starts counter begins at 59 and loses one on each later boot: 58 in the
		// instant-start test, 0 after 59 boots in the rate prompt test.
		Assert.Equal(59, ObscuredPrefs.GetInt("gameStartedGame"));
		// The joypad mapping is kept in plain PlayerPrefs, not in the obscured save.
		Assert.Equal("Axis 1", PlayerPrefs.GetString("HAxis"));
		Assert.Equal((int)KeyCode.JoystickButton1, PlayerPrefs.GetInt("keyCancel"));
		Play.Do("wait 7");
		Assert.Equal("mainMenu", Play.Scene);
		// Each stick move is a push followed by a return to 0, as in every menu walk in these
		// tests.
		Play.Do("axis Axis 1 -1", "axis Axis 1 0", "JoystickButton0", "wait 2");
		Assert.Equal("cutscene1", Play.Scene);
	}

	// The menu's instant-start screen (settings, fifth row) picks Normal (box 1: the save's "notPerfect") or Perfect
	// (box 2: "Perfect"); the next run counts down, names that level and loads it instead of the menu.
	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	public void InstantStartChosenInTheMenuLoadsTheSavedLevelOnTheNextRun(int box)
	{
		Play.FirstRun();
		// Two steps right from the main screen reach the settings button.
		Play.Do("wait 12", "axis Axis 1 1", "axis Axis 1 0", "axis Axis 1 1", "axis Axis 1 0", "JoystickButton0", "wait 2");
		for (int i = 0; i < 5; i++) Play.Do("axis Axis 2 1", "axis Axis 2 0");
		Play.Do("JoystickButton0", "wait 2", "axis Axis 2 1", "axis Axis 2 0");
		// Box 1 is already selected, so one step right picks box 2.
		if (box == 2) Play.Do("axis Axis 1 1", "axis Axis 1 0");
		Play.Do("JoystickButton0", "wait 1");
		Assert.Equal(box, PlayerPrefs.GetInt("instantStart"));

		Example.Boot();
		Play.Do("wait 5");
		// One boot later, the counter is down by one from the first run's 59.
		Assert.Equal(58, ObscuredPrefs.GetInt("gameStartedGame"));
		Assert.Contains("text loadingGUI: Loading level 1-1", Example.Screen());
		Play.Do("wait 7");
		Assert.Equal("101", Play.Scene);
	}

	[Theory]
	[InlineData(false, 200)]
	[InlineData(true, 250)]
	public void PaidAndFreeVariantsSetTheirPricesAndOnlyTheFreeOneKeepsChartboost(bool free, int unlockAllPrice)
	{
		Play.FirstRun(free);
		Play.Do("wait 12");
		Assert.Equal("mainMenu", Play.Scene);
		Assert.Equal(free, StaticScript.isAppFree);
		// Index 15 holds the unlock-all price, which differs between the two variants.
		Assert.Equal(unlockAllPrice, StaticScript.shopPrices[15]);
		Assert.Equal(free, GameObject.Find("chartboost") != null);
	}

	// A valid code (see StartScript.Update case 11): (487622 + 12345) / 13 - 42148) / 7 + 842) / 3 = 105, and
	// updateValues("bonus") pays "10" * "5" = 50 coins.
	const string validCode = "487622";

	[Fact]
	public void ValidBonusCodeAddsCoinsOnceAndShowsThePictureUntilATap()
	{
		// The using block closes the listener even when an assert fails, so the next test gets a
		// fresh port.
		using (BonusServer server = new BonusServer(validCode))
		{
			Play.FirstRun();
			server.HandTheGame();
			Play.Do("wait 10");
			Assert.Equal(50, StaticScript.getCoins());
			Assert.Contains("texture bonus", Example.Screen());
			// Seven seconds later the picture is still up, because this run waits for the tap.
			Play.Do("wait 7");
			Assert.Contains("texture bonus", Example.Screen());
			Play.Do("tap 640 360", "wait 1");
			Assert.Equal("mainMenu", Play.Scene);

			// Same server and same code on the next run: no picture and no more coins, so a code
			// pays once per save.
			Example.Boot();
			server.HandTheGame();
			Play.Do("wait 10");
			Assert.DoesNotContain("texture bonus", Example.Screen());
			Assert.Equal("mainMenu", Play.Scene);
			Assert.Equal(50, StaticScript.getCoins());
		}
	}

	// Any other answer goes on to the menu: a code that does not decode, a download that fails (no bonus.txt), and a
	// valid code whose picture nobody taps (it goes after 8 s).
	[Theory]
	[InlineData("12345", 0)]
	[InlineData(null, 0)]
	[InlineData(validCode, 50)]
	public void OtherServerAnswersGoOnToTheMenu(string code, int coins)
	{
		// With a null code the server answers 404 for bonus.txt, and the download reports an
		// error.
		using (BonusServer server = new BonusServer(code))
		{
			Play.FirstRun();
			server.HandTheGame();
			// Twenty seconds is past every path to the menu, including the picture's own timeout.
			Play.Do("wait 20");
			Assert.Equal("mainMenu", Play.Scene);
			Assert.Equal(coins, StaticScript.getCoins());
		}
	}

	// A value edited outside the game: each case fails another of startCheck's checks (the last one failed names the
	// error); the next run shows it in errorScene, and a tap quits.
	[Theory]
	[InlineData("Coins", 2, 0, 0, "321")]            // coins doubled: the three mirrors disagree
	[InlineData("Coins", 1, 1, 0, "320")]            // coins off the checksum
	[InlineData("Home", 1, 1, 0, "2131")]            // world 1's coin count off its factor
	[InlineData("733", 1, 0, -5000, "214")]         // level 1-1's first coin marked taken, world count not
	[InlineData("Extra Jump 1", 1, -1, 0, "1030")]   // power-up count off its factor
	[InlineData("Rainbow Trail", 1, 1, 0, "1034")]   // a cheat neither bought nor unbought
	[InlineData("Up the street", 1, 1, 0, "1070")]   // mission value off its factor
	public void SaveEditedOutsideTheGameSendsTheNextRunToTheErrorScene(string key, int factor, int plusSeeds, int plus, string code)
	{
		// A clean save written by the first run passes the checks on the next boot, and the game
		// stays in "start".
		Play.FirstRun();
		Play.Do("wait 1");
		Example.Boot();
		Play.Do("wait 1");
		Assert.Equal("start", Play.Scene);

		// factor scales the stored value, plusSeeds adds whole multiples of this seed, and plus
		// adds a flat amount. For example, factor 2 with no additions doubles the coins.
		int seed = (ObscuredPrefs.GetInt("czmyhen") + ObscuredPrefs.GetInt("teges")) * ObscuredPrefs.GetInt("habadaba");
		ObscuredPrefs.SetInt(key, ObscuredPrefs.GetInt(key) * factor + plusSeeds * seed + plus);
		Example.Boot();
		Play.Do("wait 1");
		Assert.Equal("errorScene", Play.Scene);
		Assert.Contains("Error #" + code, Example.Screen());
		Play.Do("tap 10 10");
		// EngineHost.quit records the game's request to quit.
		Assert.True(EngineHost.quit);
	}

	// The first way to the menu asks for sign-in (1) and listens; signing in makes it 2. An achievement done in the
	// save goes to Google Play when the achievements screen opens, only while connected.
	[Fact]
	public void GooglePlaySignInIsAskedOnceAndAchievementsGoOnlyWhenConnected()
	{
		Play.FirstRun();
		Play.Do("wait 12");
		// 1 means sign-in was asked; 2 means the player signed in.
		Assert.Equal(1, PlayerPrefs.GetInt("googlePlayServices"));
		GooglePlayConnection.TestSignIn();
		Assert.Equal(2, PlayerPrefs.GetInt("googlePlayServices"));

		// Into level 1-1 from the menu. The two Space presses skip world 1's cutscene.
		Play.Do("axis Axis 1 -1", "axis Axis 1 0", "JoystickButton0", "wait 2", "Space", "Space", "wait 2");
		Assert.Equal("101", Play.Scene);
		bool[] missions = new bool[StaticScript.missions.Length];
		missions[0] = true;
		// Arrays are sized from the game's own lists, so only mission 0 is set.
		StaticScript.updateValues("levelFinish", new bool[4], missions, new bool[StaticScript.shopItems.Length]);

		Example.Boot();
		Play.Do("wait 12");
		OpenAchievements();
		Assert.Contains("achievementUnlockedText0: Up the street", Example.Screen());
		// The reboot starts disconnected, so the unlocked achievement is shown but not reported.
		Assert.Empty(GooglePlayManager.instance.reportedAchievements);
		GooglePlayConnection.TestSignIn();
		// Leave and reopen the screen: reporting happens when it opens, now while connected.
		Play.Do("Escape", "wait 2");
		OpenAchievements();
		Assert.Equal(new[] {"achievement_up_the_street"}, GooglePlayManager.instance.reportedAchievements);
	}

	// Main screen: the info button (joypad right then left), then its fourth entry.
	static void OpenAchievements()
	{
		Play.Do("axis Axis 1 1", "axis Axis 1 0", "axis Axis 1 -1", "axis Axis 1 0", "JoystickButton0", "wait 1");
		// Three steps down from the first entry land on the fourth.
		for (int i = 0; i < 3; i++) Play.Do("axis Axis 2 1", "axis Axis 2 0");
		Play.Do("JoystickButton0", "wait 2");
	}

	// Serves bonus.txt (the code; none when null) and bonus.png on 127.0.0.1 until disposed.
	sealed class BonusServer : IDisposable
	{
		static readonly byte[] png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNkYPhfDwAChwGA60e6kgAAAABJRU5ErkJggg==");
		readonly HttpListener listener = new HttpListener();
		readonly string url;
		readonly byte[] code;

		public BonusServer(string code)
		{
			this.code = code == null ? null : Encoding.UTF8.GetBytes(code);
			// Port 0 lets the OS pick a free loopback port. The probe is stopped so HttpListener
			// can bind that port.
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
			probe.Stop();
			listener.Prefixes.Add(url);
			listener.Start();
			// GetContext blocks, so serving runs on a pool thread while the test drives frames.
			Task.Run(Serve);
		}

		void Serve()
		{
			// At most 20 requests are served. After Dispose, IsListening is false and the loop
			// ends.
			for (int served = 0; served < 20 && listener.IsListening; served++)
			{
				HttpListenerContext context;
				// Closing the listener makes GetContext throw, which ends the loop.
				try { context = listener.GetContext(); }
				catch (Exception) { return; }
				// Any other path gets 404, and so does bonus.txt when the code is null.
				byte[] body = context.Request.Url.AbsolutePath == "/bonus.txt" ? code : context.Request.Url.AbsolutePath == "/bonus.png" ? png : null;
				context.Response.StatusCode = body == null ? 404 : 200;
				if (body != null) context.Response.OutputStream.Write(body, 0, body.Length);
				context.Response.Close();
			}
		}

		// After StartScript.Start (the first frame), the game's downloads are this server's, done before step 21 looks.
		public void HandTheGame()
		{
			Example.Frames(1);
			StartScript.dataWWW = new WWW(url + "bonus.txt");
			StartScript.pictureWWW = new WWW(url + "bonus.png");
			// Both downloads finish before any further frame runs, so the game sees them complete.
			WaitFor(StartScript.dataWWW, StartScript.pictureWWW);
			// A null code must show up as an error on the text download, and any other code as
			// none.
			Assert.Equal(code == null, StartScript.dataWWW.error != null);
		}

		static void WaitFor(params WWW[] downloads)
		{
			Stopwatch clock = Stopwatch.StartNew();
			// Polls every 20 ms for up to 15 s. The assert after the loop fails instead of
			// hanging.
			while (Array.Exists(downloads, d => !d.isDone) && clock.Elapsed < TimeSpan.FromSeconds(15))
				System.Threading.Thread.Sleep(20);
			Assert.True(Array.TrueForAll(downloads, d => d.isDone));
		}

		public void Dispose()
		{
			listener.Close();
		}
	}
}
