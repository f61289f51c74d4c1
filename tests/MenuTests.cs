// The main menu's main screen and settings screens, played with taps at the places the code tests (1280x720),
// the joypad's action/cancel buttons and axes, and Escape.
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Looked up afresh on each read, so after Example.Boot or a scene load it reaches the menu
	/// script of the scene now running, not one from an earlier boot.
	/// </summary>
	static mainMenuScript Menu { get { return Play.Get<mainMenuScript>("mainMenu"); } }

	/// <summary>
	/// Read by reflection, so it works whether menuType is public or private; the tests treat its
	/// value as the name of the screen shown.
	/// </summary>
	static string MenuType { get { return (string)Play.Field(Menu, "menuType"); } }

	// A push of the stick, then back to the centre, as the menu waits for.
	static void Stick(string axis, int value)
	{
		// Both moves go in one Do, so every call is a single step of the cursor or slider, and
		// loops of Stick move it one place per call.
		Play.Do("axis " + axis + " " + value, "axis " + axis + " 0");
	}

	// First run, the main screen, then the settings button (bottom right).
	static void OpenSettings()
	{
		Play.FirstRun();
		// The 12 s wait lets a first run reach the main screen before the tap; the tap at (1150,
		// 100) is the settings button.
		Play.Do("wait 12", "tap 1150 100", "wait 1");
		// Checked here so a caller fails at once, before its own taps, which are placed for the
		// settings screen.
		Assert.Equal("settings", MenuType);
	}

	[Fact]
	public void MainScreenMutesSharesAndYesOnTheExitBoxQuits()
	{
		Play.FirstRun();
		Play.Do("wait 12");

		// The button at (1150, 600) toggles: the first tap stores mute 1, drops musicVol to 0 and
		// shows buttons[11], and the second tap puts all three back.
		Play.Do("tap 1150 600");
		Assert.Equal(1, PlayerPrefs.GetInt("mute"));
		Assert.Equal(0f, StaticScript.musicVol);
		Assert.Contains("texture buttonMute: buttons[11]", Example.Screen());
		Play.Do("tap 1150 600");
		Assert.Equal(0, PlayerPrefs.GetInt("mute"));
		Assert.Equal(1f, StaticScript.musicVol);
		Assert.Contains("texture buttonMute: buttons[10]", Example.Screen());

		// Each tap adds one share text; the asserts compare whole lists, so a missing share or an
		// extra one in either list fails.
		Play.Do("tap 100 650", "tap 250 650");
		Assert.Equal(new[] {"Playing Super Awesome and it's super awesome!\nfacebook.com/SolrenorStudio\nwww.Solrenor.com"}, UM_ShareUtility.FacebookShared);
		Assert.Equal(new[] {"Playing Super Awesome and it's super awesome! @solrenor\nwww.Solrenor.com"}, UM_ShareUtility.TwitterShared);

		// Before the exit box is open, a tap at (500, 300) must not quit; after Escape opens the
		// box, the same place is its Yes and sets EngineHost.quit.
		Play.Do("tap 500 300", "wait 1");
		Assert.False(EngineHost.quit);
		Play.Do("Escape", "wait 0.5");
		Assert.Contains("texture exitBox: exitBox\ntexture exitYes: exitYes\ntexture exitNo: exitNo\n", Example.Screen());
		Play.Do("tap 500 300", "wait 1");
		Assert.True(EngineHost.quit);
	}

	// Once the first cutscene was seen, Play leads to the world select.
	[Fact]
	public void PlayAfterTheFirstCutsceneGoesToWorldSelect()
	{
		Play.FirstRun();
		Play.Do("wait 12", "tap 640 100", "wait 2");
		Assert.Equal("cutscene1", Play.Scene);
		// Two action presses get through the cutscene, and the save then holds cutscene1 = 1.
		Play.Do("JoystickButton0", "JoystickButton0", "wait 2");
		Assert.Equal(1, PlayerPrefs.GetInt("cutscene1"));

		// Booting again without Play.FirstRun keeps PlayerPrefs, so the saved flag sends the same
		// Play tap to the world select inside the mainMenu scene instead of to the cutscene.
		Example.Boot();
		Play.Do("wait 12", "tap 640 100", "wait 1");
		Assert.Equal("mainMenu", Play.Scene);
		Assert.Equal("worldSelect", MenuType);
	}

	// The joystick cursor on the main screen: Facebook (1) ... Mute (6), the info box's entries 1-4, 5 closes it.
	[Fact]
	public void JoystickCursorStopsAtTheEndsOfTheMainScreen()
	{
		Play.FirstRun();
		Play.Do("wait 12");
		// The list is static and still holds shares from earlier tests; clearing it lets the
		// single-share check count only this test's press.
		UM_ShareUtility.FacebookShared.Clear();
		// Eight pushes are more than the six places, so the cursor ends on Mute whatever its
		// start; the press there saves mute 1.
		for (int i = 0; i < 8; i++) Stick("Axis 1", 1);
		Play.Do("JoystickButton0");
		Assert.Equal(1, PlayerPrefs.GetInt("mute"));
		// Eight pushes the other way end on Facebook, and the one share recorded shows the press
		// landed there.
		for (int i = 0; i < 8; i++) Stick("Axis 1", -1);
		Play.Do("JoystickButton0");
		Assert.Single(UM_ShareUtility.FacebookShared);

		// From Facebook, two pushes land on the info button, and its press opens the info box.
		Stick("Axis 1", 1);
		Stick("Axis 1", 1);
		Play.Do("JoystickButton0", "wait 0.5");
		Assert.True(Play.Get<GUITexture>("infoBox").enabled);
		// Three -1 pushes pin the cursor at entry 1 whatever its start; four +1 pushes then reach
		// 5, which closes the box while the menu stays on main.
		for (int i = 0; i < 3; i++) Stick("Axis 2", -1);
		for (int i = 0; i < 4; i++) Stick("Axis 2", 1);
		Play.Do("wait 0.5");
		Assert.False(Play.Get<GUITexture>("infoBox").enabled);
		Assert.Equal("main", MenuType);

		// The cursor is still on the info button, so the press reopens the box; entry 1 then opens
		// the help screen.
		Play.Do("JoystickButton0", "wait 0.5");
		for (int i = 0; i < 3; i++) Stick("Axis 2", -1);
		Play.Do("JoystickButton0", "wait 0.5");
		Assert.Equal("help", MenuType);
	}

	[Fact]
	public void SettingsSlidersSaveMusicAndSoundVolumeAndBackReturnsToMainScreen()
	{
		OpenSettings();
		Assert.DoesNotContain("suwakText", Example.Screen());
		// The tap at x 600 on the music slider sets 25, saved as the whole number 25 and as 0.25
		// in musicVol.
		Play.Do("tap 600 530");
		Assert.Equal(25, PlayerPrefs.GetInt("musicVolume"));
		Assert.Equal(0.25f, StaticScript.musicVol);

		// Two pushes on axis 2 move to the sound slider; one -1 push on axis 1 sets 90, saved as
		// an int and as 0.9 in soundVol.
		Stick("Axis 2", 1);
		Stick("Axis 2", 1);
		Stick("Axis 1", -1);
		Assert.Equal(90, PlayerPrefs.GetInt("soundVolume"));
		Assert.Equal(0.9f, StaticScript.soundVol);

		// Escape leads back from settings to main, and the Play button's texture shows that the
		// main screen was drawn again.
		Play.Do("Escape", "wait 1");
		Assert.Equal("main", MenuType);
		Assert.Contains("texture buttonPlay: buttons[0]", Example.Screen());
	}

	// Settings, Controls, then Touch (left) or Joypad (right).
	static void OpenControls(int x)
	{
		OpenSettings();
		// The tap at (700, 315) opens Controls; half a second later the same row offers touch at x
		// 300 and joypad at x 800.
		Play.Do("tap 700 315", "wait 0.5", "tap " + x + " 315", "wait 1");
	}

	[Fact]
	public void TouchPadSetupSavesPositionSizeAndTransparency()
	{
		OpenControls(300);
		Assert.Equal("touch", MenuType);
		Play.Do("drag 400 450 420 460", "drag 800 450 790 445");
		// The transparency slider at x 642 gives 50 percent, shown in suwakText with part of the
		// label coloured.
		Play.Do("tap 642 280");
		Assert.Contains("text suwakText: Transparen<color=#d3975bff>cy 50%</color>", Example.Screen());
		// The tap at (100, 450) saves the pad's rectangle into padX, padY, padW and padH and the
		// transparency into padAlpha, then returns to settings.
		Play.Do("tap 100 450", "wait 1");
		Assert.Equal(100f, PlayerPrefs.GetFloat("padX"));
		Assert.Equal(50f, PlayerPrefs.GetFloat("padY"));
		Assert.Equal(430f, PlayerPrefs.GetFloat("padW"));
		Assert.Equal(200f, PlayerPrefs.GetFloat("padH"));
		Assert.Equal(50, PlayerPrefs.GetInt("padAlpha"));
		Assert.Equal("settings", MenuType);
	}

	// The pad stays on screen whatever the drag, and cancel leaves the save as it was.
	[Fact]
	public void TouchPadStaysOnScreenAndCancelKeepsTheSave()
	{
		OpenControls(300);
		// These drags try to push the pad past the top left and bottom right; its inset is held at
		// (-75, -75, 480, 240).
		Play.Do("drag 400 450 300 350", "drag 800 450 900 550");
		Rect pad = Play.Get<GUITexture>("dPad").pixelInset;
		Assert.Equal(new Rect(-75, -75, 480, 240), pad);
		// The tap at (1150, 450) cancels, so the saves keep 0, 480 and 100 instead of the dragged
		// pad.
		Play.Do("tap 1150 450", "wait 1");
		Assert.Equal("settings", MenuType);
		Assert.Equal(0f, PlayerPrefs.GetFloat("padX"));
		Assert.Equal(480f, PlayerPrefs.GetFloat("padW"));
		Assert.Equal(100, PlayerPrefs.GetInt("padAlpha"));
	}

	[Fact]
	public void JoypadRemapSavesButtonsAndAxisAndAnUnansweredWaitClearsTheButton()
	{
		OpenControls(800);
		Assert.Equal("joy", MenuType);
		// The tap at (300, 375) waits on Action/Jump; JoystickButton3 binds it, saved as the
		// KeyCode's int and shown as Joy 3.
		Play.Do("tap 300 375", "JoystickButton3");
		Assert.Equal((int)KeyCode.JoystickButton3, PlayerPrefs.GetInt("keyAction"));
		Assert.Contains("text joyJump: Action/Jump - Joy 3", Example.Screen());

		// The tap at (300, 520) waits on the sideways axis; pushing Axis 3 and letting go binds
		// HAxis to it.
		Play.Do("tap 300 520", "axis Axis 3 1", "axis Axis 3 0");
		Assert.Equal("Axis 3", PlayerPrefs.GetString("HAxis"));

		// The tap at (300, 300) waits on Cancel; 5.2 s with no press ends the wait with the
		// binding cleared to 0, shown as None.
		Play.Do("tap 300 300", "wait 5.2");
		Assert.Equal(0, PlayerPrefs.GetInt("keyCancel"));
		Assert.Contains("text joyCancel: Cancel - None", Example.Screen());

		Play.Do("Escape", "wait 1");
		Assert.Equal("settings", MenuType);
	}

	// Only joypad buttons bind; an axis wait with no stick moved keeps the old axis.
	[Fact]
	public void RemapIgnoresKeyboardKeysAndAnUnansweredAxisWaitKeepsTheAxis()
	{
		OpenControls(800);
		// The tap at (900, 520) waits on Extra Jump; Space is passed over, and button 5 of
		// joystick 2 binds, shown without the joystick's number.
		Play.Do("tap 900 520", "Space", "Joystick2Button5");
		Assert.Equal((int)KeyCode.Joystick2Button5, PlayerPrefs.GetInt("keyExtraJump"));
		Assert.Contains("text joyExtraJump: Extra Jump - Joy 5", Example.Screen());
		// The tap at (300, 450) waits on Up/Down; left unanswered, VAxis keeps Axis 2 rather than
		// being cleared as a button is.
		Play.Do("tap 300 450", "wait 5.2");
		Assert.Equal("Axis 2", buttonConfig.VAxis);
		Assert.Contains("text joyUp: Up/Down - Axis 2", Example.Screen());
	}

	[Fact]
	public void InstantStartScreenSetsOffNormalOrPerfect()
	{
		OpenSettings();
		Play.Do("tap 600 100", "wait 1");
		Assert.Equal("instantStart", MenuType);
		// x 300 sets mode 1 (Normal) and x 900 mode 2 (Perfect); each is saved as soon as it is
		// tapped.
		Play.Do("tap 300 400");
		Assert.Equal(1, PlayerPrefs.GetInt("instantStart"));
		Assert.Contains("Instant Start .Normal. is ON", Example.Screen());
		Play.Do("tap 900 400");
		Assert.Equal(2, PlayerPrefs.GetInt("instantStart"));
		Assert.Contains("Instant Start .Perfect. is ON", Example.Screen());
		Play.Do("Escape", "wait 1");
		Assert.Equal("settings", MenuType);

		// Reopened, the screen shows the saved Perfect mode, and the tap at (640, 120) switches it
		// off, saving 0.
		Play.Do("tap 600 100", "wait 1");
		Assert.Contains("Instant Start .Perfect. is ON", Example.Screen());
		Play.Do("tap 640 120");
		Assert.Equal(0, PlayerPrefs.GetInt("instantStart"));
		Assert.Contains("text instantTextSmall: Instant Start is OFF", Example.Screen());
	}

	[Fact]
	public void CameraZoomScreenZoomsWhileTheBoyRunsAndOkSavesTheZoom()
	{
		OpenSettings();
		// The boy stands still on settings and starts running once the zoom screen opens.
		Rigidbody2D boy = Play.Get<Rigidbody2D>("playerMove");
		Assert.Equal(0f, boy.velocity.x);
		Play.Do("tap 600 210", "wait 0.6");
		Assert.Equal("cameraScale", MenuType);
		Assert.InRange(boy.velocity.x, 1f, 29f);
		// A 50 px drag left gives size 15 and 25 percent; one axis push then adds 0.1, making
		// 15.1.
		Play.Do("drag 640 400 590 400");
		Assert.Equal(15f, Camera.main.orthographicSize, 3);
		Assert.Contains("text cameraScaleText: Camera Zoom 25%", Example.Screen());
		Play.Do("axis Axis 1 1", "axis Axis 1 0");
		Assert.Equal(15.1f, Camera.main.orthographicSize, 3);
		Play.Do("wait 1");
		Assert.Equal(30f, boy.velocity.x);

		// The tap at (100, 100) is OK: it saves 15.1, stops the boy and returns to settings.
		Play.Do("tap 100 100", "wait 1");
		Assert.Equal(15.1f, PlayerPrefs.GetFloat("cameraZoom"), 3);
		Assert.InRange(boy.velocity.x, 0f, 0.5f);
		Assert.Equal("settings", MenuType);
	}

	// The zoom stops at 10.2 and 30, cancel keeps the save, and the screen opens on the saved zoom.
	[Fact]
	public void ZoomStopsAtItsEndsAndCancelKeepsTheSave()
	{
		OpenSettings();
		Play.Do("tap 600 210", "wait 0.6");
		// A 500 px drag overshoots, and the size stops at 10.2.
		Play.Do("drag 640 400 140 400");
		Assert.Equal(10.2f, Camera.main.orthographicSize, 3);
		// The tap at (1150, 100) cancels, so the save stays at 20.
		Play.Do("tap 1150 100", "wait 1");
		Assert.Equal(20f, PlayerPrefs.GetFloat("cameraZoom"));

		Play.Do("tap 600 210", "wait 0.6");
		Play.Do("drag 640 400 1140 400");
		Assert.Equal(30f, Camera.main.orthographicSize, 3);
		Assert.Contains("text cameraScaleText: Camera Zoom 100%", Example.Screen());
		// The action press saves like the OK tap, so the limit 30 is stored.
		Play.Do("JoystickButton0", "wait 1");
		Assert.Equal(30f, PlayerPrefs.GetFloat("cameraZoom"));
	}
}
