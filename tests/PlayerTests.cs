using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

// The player (move.cs), the camera (camera.cs and its areas) and the pickups, in level 1-1.
public class PlayerTests
{
	// Level 1-1 after its start; cheats are bought through the shop call (paid with a server bonus) and ticked in
	// the pause menu, whose restart applies them.
	static move StartLevel(params int[] cheats)
	{
		Play.FirstRun();
		Play.Do("wait 12");
		if (cheats.Length > 0) StaticScript.updateValues("bonus", bonus: 509);
		foreach (int cheat in cheats)
		{
			bool[] items = new bool[StaticScript.shopItems.Length];
			items[cheat] = true;
			Assert.True(StaticScript.updateValues("shop+", null, null, items, new int[items.Length]));
		}
		Application.LoadLevel("101");
		Play.Do("wait 1.5");
		if (cheats.Length > 0)
		{
			Play.Do("Escape", "wait 1");
			foreach (int cheat in cheats)
			{
				Rect check = GameObject.Find("cheatCheck" + cheat).guiTexture.pixelInset;
				Play.Do("tap 470 " + (GameObject.Find("cheatBoxGroup").transform.position.y * Screen.height + check.y + check.height / 2));
			}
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

	// the level's floor under the player (layer 11, as groundCheck's line cast looks for)
	static void Floor()
	{
		Box("floor", 11, new Vector3(0, -1.5f, 0), new Vector2(400, 1));
		Play.Do("wait 0.1");
	}

	// the player in the air with the wall of layer 9 on his right, falling at the given speed
	static void AtWall(move player, float fallSpeed)
	{
		player.transform.position = new Vector3(0, 8, 0);
		Box("wall", 9, new Vector3(1, 8, 0), new Vector2(1, 6));
		player.rigidbody2D.velocity = new Vector2(10, -fallSpeed);
		Play.Do("wait 0.1");
	}

	static void Hazard(string tag)
	{
		Box("hazard", 0, Play.Get<Transform>("Player").position, new Vector2(1, 1), true, tag);
		Play.Do("hit hazard");
	}

	static float Z(string name) { return GameObject.Find(name).transform.position.z; }

	[Fact]
	public void RunsOnTheArrowKeySlowsToAStopAndJumps()
	{
		move player = StartLevel();
		Rigidbody2D body = player.rigidbody2D;
		Floor();
		EngineHost.Hold(KeyCode.RightArrow, 2);
		Play.Do("wait 1");
		Assert.Equal(30f, body.velocity.x);
		Assert.Equal(-1f, player.transform.localScale.x);
		Play.Do("wait 1.5");
		Assert.Equal(0f, body.velocity.x, 2);
		Play.Do("hold Space 0.1");
		Assert.InRange(body.velocity.y, 30f, 35f);
	}

	// The arrow key, the joystick axis and the touch pad, placed where "padX" puts it (a touch at x 800 would jump
	// with the pad at the left edge), each run the player up to top speed.
	[Theory]
	[InlineData("LeftArrow", -30f)]
	[InlineData("axis", 30f)]
	[InlineData("pad", -30f)]
	public void EachInputRunsUpToTopSpeed(string input, float topSpeed)
	{
		Play.FirstRun();
		Play.Do("wait 12");
		PlayerPrefs.SetFloat("padX", 700);
		Application.LoadLevel("101");
		Play.Do("wait 1.5");
		Rigidbody2D body = Play.Get<Rigidbody2D>("Player");
		if (input == "LeftArrow") { EngineHost.Hold(KeyCode.LeftArrow, 2); Play.Do("wait 1"); }
		if (input == "axis") Play.Do("axis Axis 1 1", "wait 1");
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
		Floor();
		body.velocity = new Vector2(40, 0);
		EngineHost.Hold(KeyCode.RightArrow, 0.5f);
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
		Floor();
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
		AtWall(player, 60);
		Assert.Equal(1, player.walled);
		Assert.Equal(-15f, body.velocity.y);
		Play.Do("Space");
		Assert.InRange(body.velocity.x, -30f, -29f);
		Assert.Equal(52.5f, body.velocity.y, 1);
	}
}
