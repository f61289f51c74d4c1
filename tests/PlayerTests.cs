using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

// The player (move.cs), the camera (camera.cs and its areas) and the pickups, in level 1-1.
public class PlayerTests
{
	// Level 1-1 after its start; cheats are bought through the shop call (paid with a server bonus) and ticked in
	// the pause menu, whose restart applies them.
	internal static move StartLevel(params int[] cheats)
	{
		Play.FirstRun();
		Play.Do("wait 12");
		// The bonus pays for the purchases below; without cheats, nothing is bought.
		if (cheats.Length > 0) StaticScript.updateValues("bonus", bonus: 509);
		foreach (int cheat in cheats)
		{
			// One purchase per cheat, with only that index set; the count array is all zero.
			bool[] items = new bool[StaticScript.shopItems.Length];
			items[cheat] = true;
			Assert.True(StaticScript.updateValues("shop+", null, null, items, new int[items.Length]));
		}
		// "101" is level 1-1.
		Application.LoadLevel("101");
		Play.Do("wait 1.5");
		if (cheats.Length > 0)
		{
			Play.Do("Escape", "wait 1");
			foreach (int cheat in cheats)
			{
				Rect check = GameObject.Find("cheatCheck" + cheat).guiTexture.pixelInset;
				// The tick's screen y is the group's y as a fraction of the screen height, plus
				// the centre of the tick's inset. For example, a group at 0.5 on 720 gives 360 + y
				// + height/2.
				Play.Do("tap 470 " + (GameObject.Find("cheatBoxGroup").transform.position.y * Screen.height + check.y + check.height / 2));
			}
			// The restart applies the ticks, so the player is looked up after it, not before.
			Play.Do("tap 1100 100", "wait 1.5");
		}
		return Play.Get<move>("Player");
	}

	static GameObject Box(string name, int layer, Vector3 position, Vector2 size, bool trigger = false, string tag = "Untagged")
	{
		GameObject go = new GameObject(name);
		go.layer = layer;
		go.tag = tag;
		go.transform.position = position;
		BoxCollider2D box = go.AddComponent<BoxCollider2D>();
		box.size = size;
		box.isTrigger = trigger;
		return go;
	}

	// the player in the air with the wall of layer 9 on his right, falling at the given speed
	static void AtWall(move player, float fallSpeed)
	{
		player.transform.position = new Vector3(0, 8, 0);
		Box("wall", 9, new Vector3(1, 8, 0), new Vector2(1, 6));
		// The x speed of 10 pushes into the wall on the right.
		player.rigidbody2D.velocity = new Vector2(10, -fallSpeed);
		Play.Do("wait 0.1");
	}

	static void Hazard(string tag)
	{
		// A trigger on the player's position; later tests hit it again by the same name.
		Box("hazard", 0, Play.Get<Transform>("Player").position, new Vector2(1, 1), true, tag);
		Play.Do("hit hazard");
	}

	[Fact]
	public void RunsOnTheArrowKeySlowsToAStopAndJumps()
	{
		move player = StartLevel();
		Rigidbody2D body = player.rigidbody2D;
		// At top speed after 1 s, facing right shows as a scale x of -1. After the release at 2 s,
		// the player has stopped by 2.5 s.
		EngineHost.Hold(KeyCode.RightArrow, 2);
		Play.Do("wait 1");
		Assert.Contains("player velocity: 30, 0\n", Example.Screen());
		Assert.Equal(-1f, player.transform.localScale.x);
		Play.Do("wait 1.5");
		Assert.Equal(0f, body.velocity.x, 2);
		// A jump starts between 30 and 35 upwards.
		Play.Do("hold Space 0.1");
		Assert.InRange(body.velocity.y, 30f, 35f);
	}

	// The joystick axis and the touch pad, placed where "padX" puts it (a touch at x 800 would jump with the pad at
	// the left edge), each run the player up to top speed.
	[Theory]
	[InlineData("axis", 30f)]
	[InlineData("pad", -30f)]
	public void EachInputRunsUpToTopSpeed(string input, float topSpeed)
	{
		Play.FirstRun();
		Play.Do("wait 12");
		// Set before the level loads, which is when the pad position is read.
		PlayerPrefs.SetFloat("padX", 700);
		Application.LoadLevel("101");
		Play.Do("wait 1.5");
		Rigidbody2D body = Play.Get<Rigidbody2D>("Player");
		if (input == "axis") Play.Do("axis Axis 1 1", "wait 1");
		// One stationary touch per frame, for 60 frames.
		for (int i = 0; input == "pad" && i < 60; i++)
		{
			EngineHost.Touch(new Vector2(800, 100), TouchPhase.Stationary, Vector2.zero);
			Example.Frames(1);
		}
		Assert.Equal(topSpeed, body.velocity.x);
	}

	// Faster than the top speed (as a launch gives), running adds nothing and the stop is slow.
	[Fact]
	public void AboveTopSpeedRunningAddsNothingAndTheStopIsSlow()
	{
		move player = StartLevel();
		Rigidbody2D body = player.rigidbody2D;
		body.velocity = new Vector2(40, 0);
		EngineHost.Hold(KeyCode.RightArrow, 0.5f);
		// With the key held, 40 stays 40 exactly. After the release at 0.5 s, 0.2 s of slowing
		// only brings it down to 35-39.5.
		Play.Do("wait 0.4");
		Assert.Equal(40f, body.velocity.x);
		Play.Do("wait 0.3");
		Assert.InRange(body.velocity.x, 35f, 39.5f);
	}

	// One jump from the ground, none in the air, until the extra jump pickup gives one (shown in the HUD until used).
	[Fact]
	public void ExtraJumpPickupGivesOneJumpInTheAir()
	{
		move player = StartLevel();
		Rigidbody2D body = player.rigidbody2D;
		// The ground jump is used here; the teleport puts the player in the air, where Space
		// changes nothing.
		Play.Do("hold Space 0.1");
		player.transform.position = new Vector3(0, 8, 0);
		body.velocity = new Vector2(0, -5);
		Play.Do("wait 0.1", "Space");
		Assert.Equal(-5f, body.velocity.y);

		Box("extraJumpPickup", 0, player.transform.position, new Vector2(1, 1), true, "extraJump").AddComponent<extraJump>();
		Play.Do("hit extraJumpPickup");
		Assert.Null(GameObject.Find("extraJumpPickup"));
		Assert.True(Play.Get<GUITexture>("extraJumpGUI").enabled);
		Play.Do("Space");
		Assert.InRange(body.velocity.y, 30f, 35f);
		Assert.False(Play.Get<GUITexture>("extraJumpGUI").enabled);
		// Once used, the pickup's jump is gone.
		body.velocity = new Vector2(0, -5);
		Play.Do("wait 0.5", "Space");
		Assert.Equal(-5f, body.velocity.y);
	}

	// At a wall the fall is held to the slide speed; a jump from it pushes away from the wall and up.
	[Fact]
	public void WallSlideHoldsTheFallAndWallJumpPushesAway()
	{
		move player = StartLevel();
		Rigidbody2D body = player.rigidbody2D;
		// A fall of 60 is held to the slide speed of -15.
		AtWall(player, 60);
		Assert.Equal(1, player.walled);
		Assert.Equal(-15f, body.velocity.y);
		Play.Do("Space");
		// Away from a wall on the right means a negative x.
		Assert.InRange(body.velocity.x, -30f, -29f);
		Assert.Equal(52.5f, body.velocity.y, 1);
	}

	// Bought and ticked: Sprinter raises the top speed to 45, Mega Jump keeps the jump going for 0.6 s instead of 0.3.
	[Fact]
	public void SprinterAndMegaJumpCheatsRunFasterAndJumpLonger()
	{
		move player = StartLevel(12, 11);
		Rigidbody2D body = player.rigidbody2D;
		EngineHost.Hold(KeyCode.RightArrow, 2);
		Play.Do("wait 1");
		Assert.Equal(45f, body.velocity.x);
		// Zeroed at 0.45 s, past the plain 0.3 s, the jump still pushes up 0.05 s later.
		EngineHost.Hold(KeyCode.Space, 1);
		Play.Do("wait 0.45");
		body.velocity = Vector2.zero;
		Play.Do("wait 0.05");
		Assert.InRange(body.velocity.y, 20f, 30f);
	}

	// Extra Jump on Start shows the extra jump from the start; Double Jump gives one air jump again at each landing.
	[Fact]
	public void ExtraJumpOnStartAndDoubleJumpCheats()
	{
		move player = StartLevel(5, 6);
		Rigidbody2D body = player.rigidbody2D;
		Assert.True(Play.Get<GUITexture>("extraJumpGUI").enabled);
		for (int landing = 0; landing < 2; landing++)
		{
			Play.Do("hold Space 0.1");
			player.transform.position = new Vector3(0, 8, 0);
			body.velocity = new Vector2(0, -5);
			Play.Do("wait 0.1", "Space");
			Assert.InRange(body.velocity.y, 30f, 35f);
			body.velocity = new Vector2(0, -5);
			Play.Do("wait 0.5", "Space");
			Assert.Equal(-5f, body.velocity.y);
			// Back on the ground, the Double Jump air jump returns for the next pass.
			player.transform.position = Vector3.zero;
			Play.Do("wait 0.1");
		}
		Assert.False(Play.Get<GUITexture>("extraJumpGUI").enabled);
	}

	static GameObject Door(string colour, string keyMsg)
	{
		GameObject door = Box(colour, 0, new Vector3(3, 0, 0), new Vector2(1, 3), false, colour);
		openDoor script = door.AddComponent<openDoor>();
		script.keyMsg = keyMsg;
		script.doorClosed = new GameObject(colour + "Closed");
		script.doorOpened = new GameObject(colour + "Opened");
		// GameObject.Find skips inactive objects, so finding Closed or Opened shows which one is
		// active.
		script.doorOpened.SetActive(false);
		return door;
	}

	// A key is shown in the HUD when taken and opens the door of its colour only; the door takes it.
	[Fact]
	public void KeyOpensTheDoorOfItsColour()
	{
		StartLevel();
		Door("doorRed", "keyRedMsg");
		Door("doorBlue", "keyBlueMsg");
		Play.Do("hit doorRed");
		// Without a key, the door stays shut.
		Assert.NotNull(GameObject.Find("doorRedClosed"));
		Box("keyRed", 0, new Vector3(1, 0, 0), new Vector2(1, 1), true, "keyRed").AddComponent<keyOnCheatDestroy>();
		Play.Do("wait 0.1", "hit keyRed");
		Assert.Null(GameObject.Find("keyRed"));
		Assert.True(Play.Get<GUITexture>("keyRedGUI").enabled);
		Play.Do("hit doorBlue", "hit doorRed");
		Assert.NotNull(GameObject.Find("doorBlueClosed"));
		Assert.Null(GameObject.Find("doorRedClosed"));
		Assert.NotNull(GameObject.Find("doorRedOpened"));
		Assert.False(Play.Get<GUITexture>("keyRedGUI").enabled);
	}

	// Skeleton Key opens a door with no key; Sticky Walls hold the player at a wall until he moves.
	[Fact]
	public void SkeletonKeyAndStickyWallsCheats()
	{
		move player = StartLevel(7, 10);
		Door("doorGreen", "keyGreenMsg");
		Play.Do("hit doorGreen");
		Assert.NotNull(GameObject.Find("doorGreenOpened"));
		AtWall(player, 60);
		// Held at the wall, far from the plain slide of -15.
		Assert.Equal(2.89836f, player.rigidbody2D.velocity.y);
		// Moving releases the hold, and the slide applies again.
		EngineHost.Hold(KeyCode.RightArrow, 0.5f);
		player.rigidbody2D.velocity = new Vector2(0, -5);
		Play.Do("wait 0.1");
		Assert.Equal(-15f, player.rigidbody2D.velocity.y);
	}

	// Each hazard kills through its own branch (a laser only a moving player), counts the death and restarts the level;
	// "killer" is LevelTests.HazardKillsThePlayerAndTheLevelReloads, the instant ones InstantHazardKillsThroughTheHelmet.
	[Theory]
	[InlineData("electricShock", 0f, true)]
	[InlineData("laserEye", 20f, true)]
	[InlineData("laserEye", 5f, false)]
	[InlineData("explosion", 0f, true)]
	public void HazardKillsAndTheLevelRestarts(string tag, float speed, bool kills)
	{
		move player = StartLevel();
		// For the laser, a speed of 20 kills and 5 does not.
		player.rigidbody2D.velocity = new Vector2(speed, 0);
		Hazard(tag);
		Assert.Equal(kills, player.died);
		// A kill reloads the level, so the Player found afterwards is a new object.
		Play.Do("wait 1.5");
		Assert.Equal(kills ? 1 : 0, ObscuredPrefs.GetInt("killCount"));
		Assert.Equal(kills, Play.Get<move>("Player") != player);
	}

	// A helmet (Mighty Helmet on Start) takes one hit and gives 2 s of immunity, 4 s with Even Mightier Helmet.
	[Theory]
	[InlineData(false, 2f)]
	[InlineData(true, 4f)]
	public void HelmetTakesOneHitWithShortImmunity(bool mightier, float immunity)
	{
		// 8 is Mighty Helmet on Start and 14 is Even Mightier Helmet.
		move player = mightier ? StartLevel(8, 14) : StartLevel(8);
		GameObject helmet = GameObject.Find("helmet");
		Assert.True(helmet.activeSelf);
		Hazard("killer");
		Assert.False(player.died);
		Assert.False(helmet.activeSelf);
		Assert.NotNull(GameObject.Find("helmet(Clone)"));
		Assert.Equal(1, PlayerPrefs.GetInt("helmetsLost"));
		Assert.True(player.rigidbody2D.velocity.y > 0);
		// With 2 s of immunity, the hit at 1.7 s is taken and the one at 2.1 s kills; helmetsLost
		// stays at 1.
		Play.Do("wait " + (immunity - 0.3f), "hit hazard");
		Assert.False(player.died);
		Play.Do("wait 0.4", "hit hazard");
		Assert.True(player.died);
		Assert.Equal(1, PlayerPrefs.GetInt("helmetsLost"));
	}

	// The instant hazards knock the helmet off and kill all the same.
	[Theory]
	[InlineData("instantKiller")]
	[InlineData("instantBurn")]
	public void InstantHazardKillsThroughTheHelmet(string tag)
	{
		move player = StartLevel(8);
		Hazard(tag);
		Assert.True(player.died);
		Assert.False(((GameObject)Play.Field(player, "helmet")).activeSelf);
		Assert.Equal(1, ObscuredPrefs.GetInt("killCount"));
	}

	// Above 100 sideways the speed achievement is earned; falling faster than 98 for over 1.2 s the fall one.
	[Fact]
	public void SpeedAndFallAchievements()
	{
		move player = StartLevel();
		// After 1 s the fall has not yet lasted 1.2 s. After the 0.3 s below it has lasted 1.3 s.
		player.rigidbody2D.velocity = new Vector2(90, -99);
		Play.Do("wait 1");
		Assert.False(StaticScript.speedLimitAchiv);
		Assert.False(StaticScript.terminalVelocityAchiv);
		player.rigidbody2D.velocity = new Vector2(100, -99);
		Play.Do("wait 0.3");
		Assert.True(StaticScript.speedLimitAchiv);
		Assert.True(StaticScript.terminalVelocityAchiv);
	}

	// Silver coins light their HUD places (coin 2 first takes the first place) and go; the gold coin ends the level:
	// the timer stops, the player can't move and the camera zooms in on him.
	[Fact]
	public void CoinsShowInTheHudAndTheGoldCoinFinishesTheLevel()
	{
		move player = StartLevel();
		GUITexture coin1 = Play.Get<GUITexture>("coin1GUI"), coin2 = Play.Get<GUITexture>("coin2GUI");
		Play.Do("hit _coinSilver2");
		Assert.Null(GameObject.Find("_coinSilver2"));
		Assert.Equal(0.5f, coin2.color.a);
		// Taken first, coin 2 sits to the left of coin 1.
		Assert.True(coin2.pixelInset.x < coin1.pixelInset.x);
		Play.Do("hit _coinSilver1");
		Assert.Equal(0.5f, coin1.color.a);
		Play.Do("hit _coinGold", "wait 3");
		Assert.Null(GameObject.Find("_coinGold"));
		Assert.Equal(0.5f, Play.Get<GUITexture>("coin3GUI").color.a);
		Assert.False(player.movingPermission);
		Assert.True((bool)Play.Field(player.levelManager, "stopTimer"));
		Assert.InRange(Camera.main.orthographicSize, 1.7f, 2f);
		Assert.Equal(-1f, player.transform.localScale.x);
	}

	// The magnet lowers gravity for its 5 s (its bar counting down in the HUD); a second one adds its time.
	[Fact]
	public void MagnetLowersGravityForItsTimeThenPutsItBack()
	{
		move player = StartLevel();
		Rigidbody2D body = player.rigidbody2D;
		GUITexture hud = Play.Get<GUITexture>("magnetGUI");
		// Magnets are picked at 0 s and 3 s, each adding 5 s. At 9.8 s gravity is still a quarter
		// of 4.85; by 10.1 s it is back.
		for (int i = 1; i <= 2; i++)
		{
			Box("magnet" + i, 0, player.transform.position, new Vector2(1, 1), true).AddComponent<magnet>();
			Play.Do("hit magnet" + i);
			Assert.Null(GameObject.Find("magnet" + i));
			Assert.Equal(1.2125f, body.gravityScale);
			Assert.True(hud.enabled);
			Assert.Equal("magnetBar[20]", hud.texture.name);
			Play.Do("wait 3");
		}
		Play.Do("wait 3.8");
		Assert.Equal(1.2125f, body.gravityScale);
		Play.Do("wait 0.3");
		Assert.Equal(4.85f, body.gravityScale);
		Assert.False(hud.enabled);
	}

	// The camera starts at the saved zoom, follows the player, widens with his speed and stops when he dies.
	[Fact]
	public void CameraFollowsThePlayerZoomsWithSpeedAndFreezesOnDeath()
	{
		move player = StartLevel();
		Transform cam = Camera.main.transform;
		player.transform.position = new Vector3(30, 10, 0);
		Play.Do("wait 0.5");
		Assert.Equal(30f, cam.position.x, 1);
		Assert.Equal(10f, cam.position.y);
		// 20 is the zoom saved on a first run.
		Assert.Equal(20f, Camera.main.orthographicSize, 1);
		player.rigidbody2D.velocity = new Vector2(0, 60);
		Play.Do("wait 3");
		Assert.InRange(Camera.main.orthographicSize, 20.5f, 23.6f);
		Hazard("killer");
		player.transform.position = new Vector3(40, 0, 0);
		// After death the camera stays at 30 while the player is moved to 40.
		Play.Do("wait 0.3");
		Assert.Equal(30f, cam.position.x, 1);
	}

	// However far the player goes, the camera's view stays inside upLeft (-100, 60) - downRight (100, -60).
	[Fact]
	public void CameraStaysInsideTheLevelBounds()
	{
		move player = StartLevel();
		for (int x = 0; x <= 120; x += 2)
		{
			player.transform.position = new Vector3(x, x, 0);
			Example.Frames(1);
		}
		Play.Do("wait 1");
		Vector3 cam = Camera.main.transform.position;
		// At zoom 20 and 16:9, the half-width is 20 * 16 / 9, about 35.6, so the right edge within
		// 100 puts cam.x near 64.4.
		Assert.InRange(cam.x + 20 * 16 / 9f, 98f, 100f);
		Assert.InRange(cam.y + 20, 58f, 60f);
	}

	// cameraSFlip type 1 turns the camera after each other interval while the player is inside, type 2 swings it;
	// areaGravityChange type 4 turns it onto him, type 5 throws a player who stands still.
	[Fact]
	public void AreasTurnTheCameraAndThrowThePlayer()
	{
		move player = StartLevel();
		Transform cam = Camera.main.transform;
		GameObject flip = Box("flip", 0, Vector3.zero, new Vector2(4, 4), true);
		cameraSFlip swing = flip.AddComponent<cameraSFlip>();
		// interwal is 1, so a Stay at 0.5 s does not turn the camera and one at 1.1 s does.
		swing.type = 1; swing.rotateAngle = 10; swing.interwal = 1;
		EngineHost.Trigger(player.gameObject, flip, "Stay");
		Play.Do("wait 0.5");
		EngineHost.Trigger(player.gameObject, flip, "Stay");
		Assert.Equal(0f, cam.rotation.z);
		Play.Do("wait 0.6");
		EngineHost.Trigger(player.gameObject, flip, "Stay");
		Assert.NotEqual(0f, cam.rotation.z);

		swing.type = 2;
		EngineHost.Trigger(player.gameObject, flip, "Stay");
		// 2 * atan2(z, w) is the z angle in degrees; type 2 follows 10 * sin(time).
		Assert.Equal(10 * Mathf.Sin(Time.time), 2 * Mathf.Atan2(cam.rotation.z, cam.rotation.w) * 180 / Mathf.PI, 2);

		player.transform.position = new Vector3(5, 3, 0);
		GameObject turn = Box("turn", 0, new Vector3(5, 3, 0), new Vector2(4, 4), true);
		turn.AddComponent<areaGravityChange>().type = 4;
		cam.rotation = Quaternion.identity;
		EngineHost.Trigger(player.gameObject, turn, "Stay");
		// Type 4 centres the camera on the player at z -10.
		Assert.Equal(new Vector3(5, 3, -10), cam.position);
		Assert.Equal(-3f, 2 * Mathf.Atan2(cam.rotation.z, cam.rotation.w) * 180 / Mathf.PI, 2);

		GameObject thrower = Box("thrower", 0, new Vector3(5, 3, 0), new Vector2(4, 4), true);
		thrower.AddComponent<areaGravityChange>().type = 5;
		EngineHost.Trigger(player.gameObject, thrower, "Stay");
		Assert.True(player.rigidbody2D.velocity.y > 1000);
	}

	// cameraTarget leads the view by a quarter of the fall speed; cameraMenuScale follows the player inside bounds
	// that it reads again every step.
	[Fact]
	public void CameraTargetLeadsTheFallAndMenuCameraKeepsToMovingBounds()
	{
		move player = StartLevel();
		GameObject target = new GameObject("cameraTarget");
		target.transform.parent = player.transform;
		target.AddComponent<cameraTarget>().player = player.gameObject;
		player.rigidbody2D.velocity = new Vector2(0, -40);
		Play.Do("wait 0.1");
		// A fall of 40 leads by a quarter: -10.
		Assert.Equal(-10f, target.transform.localPosition.y);

		// Camera.main returns an enabled camera tagged MainCamera, so the old one is disabled for
		// the menu camera to be it.
		GameObject.Find("Main Camera").GetComponent<Camera>().enabled = false;
		GameObject menuCamera = new GameObject("menuCamera");
		menuCamera.tag = "MainCamera";
		menuCamera.AddComponent<Camera>();
		cameraMenuScale follow = menuCamera.AddComponent<cameraMenuScale>();
		follow.upLeft = new GameObject("menuUpLeft");
		follow.upLeft.transform.position = new Vector3(-50, 30, 0);
		follow.downRight = new GameObject("menuDownRight");
		follow.downRight.transform.position = new Vector3(50, -30, 0);
		player.rigidbody2D.velocity = Vector2.zero;
		for (int x = 0; x <= 30; x++)
		{
			player.transform.position = new Vector3(x, 0, 0);
			Example.Frames(1);
		}
		Play.Do("wait 0.5");
		// The right bound of 50 minus the half-width of about 35.6 caps x near 14.4, though the
		// player is at 30.
		Assert.InRange(menuCamera.transform.position.x, 13.5f, 50 - 20 * 16 / 9f);
		// Bounds are read every step, so widening them lets the camera reach 31.
		follow.downRight.transform.position = new Vector3(100, -30, 0);
		player.transform.position = new Vector3(31, 0, 0);
		Play.Do("wait 0.5");
		Assert.Equal(31f, menuCamera.transform.position.x, 1);
	}
}
