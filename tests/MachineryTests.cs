// Level machinery, placed in level "101" as a level holds it and driven by the Player's contacts and frames.
using System.Globalization;
using UnityEngine;
using Xunit;

public class MachineryTests
{
	// Level 101 past its start curtain; returns the Player.
	internal static GameObject InLevel()
	{
		Play.FirstRun();
		// Twelve seconds of play time, then level 101 loaded directly, with one second to pass its
		// opening.
		Play.Do("wait 12");
		Application.LoadLevel("101");
		Play.Do("wait 1");
		return GameObject.Find("Player");
	}

	/// <summary>
	/// The invariant culture writes 0.1 as "0.1" whatever the machine's locale is.
	/// </summary>
	internal static void Wait(float seconds) { Play.Do("wait " + seconds.ToString(CultureInfo.InvariantCulture)); }

	// A scene object with a box collider.
	internal static GameObject Obj(string name, float x = 0, float y = 0, bool trigger = true, string tag = "Untagged")
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, 0);
		// Trigger colliders are the default; belts, platforms and chain blocks pass false to get
		// solid ones.
		go.AddComponent<BoxCollider2D>().isTrigger = trigger;
		go.tag = tag;
		return go;
	}

	// A prefab: kept out of play (under an inactive holder) until the game instantiates it.
	internal static GameObject Prefab(string name)
	{
		GameObject holder = new GameObject("prefabs");
		// The holder is inactive, so the child is inactive in the hierarchy and its scripts do not
		// run. Each call makes a new holder.
		holder.SetActive(false);
		GameObject go = new GameObject(name);
		go.transform.parent = holder.transform;
		return go;
	}

	// The Player steps on (or into) the object: the engine reports the contact, then a frame runs.
	internal static void Enter(GameObject other)
	{
		EngineHost.Trigger(GameObject.Find("Player"), other, "Enter");
		// One frame after the contact lets reactions driven by Update happen before the next
		// assert.
		Example.Frames(1);
	}

	internal static void Leave(GameObject other)
	{
		EngineHost.Trigger(GameObject.Find("Player"), other, "Exit");
		Example.Frames(1);
	}

	// A floor button: the pressed part sits 0.45 above its base and goes down to 0.05.
	static button Button(byte type, params GameObject[] controlled)
	{
		GameObject stand = new GameObject("buttonBase");
		GameObject part = Obj("button" + type);
		part.transform.parent = stand.transform;
		// Down treats a local height below 0.1 as pressed, which lies between the 0.45 rest height
		// and the 0.05 pressed height.
		part.transform.localPosition = new Vector3(0, 0.45f, 0);
		button b = part.AddComponent<button>();
		b.type = type;
		b.sterowanyObiekt = controlled;
		return b;
	}

	/// <summary>
	/// A full step on and off the button; its time-out runs from there.
	/// </summary>
	static void Press(button b) { Enter(b.gameObject); Leave(b.gameObject); }

	static bool Down(button b) { return b.transform.localPosition.y < 0.1f; }

	static GameObject ChainBlock(string name, bool selfActivate = false)
	{
		GameObject go = Obj(name, 0, 0, false, "chainBlock");
		go.AddComponent<Animator>();
		chainBlock c = go.AddComponent<chainBlock>();
		// startTime 1 is why the test below waits just past one second before checking the
		// collider.
		c.startTime = 1;
		c.selfActivate = selfActivate;
		return go;
	}

	[Fact]
	public void ButtonSetsOffTheChainBlocksOfItsNameWhichCrumbleAndGo()
	{
		InLevel();
		GameObject block = ChainBlock("chain1"), other = ChainBlock("chain2"), self = ChainBlock("chain3", true);
		button b = Button(1);
		b.nazwaObiektu = "chain1";
		// Lets the new components run their first frames before the press.
		Wait(0.1f);
		Press(b);
		Assert.True(Down(b));
		Wait(1.05f);
		// At 1.05 s the crumble has started and the block's collider is off.
		Assert.False(block.collider2D.enabled);
		Wait(0.5f);
		// Destroyed objects compare equal to null through Unity's overloaded ==, so that operator
		// is used here rather than Assert.Null.
		Assert.True(block == null);
		Assert.True(self == null);
		// chain2 does not match the button's name and is not self-activating, so it stays intact.
		Assert.True(other.collider2D.enabled);
	}

	internal static teleport Teleport(params GameObject[] targets)
	{
		teleport t = Obj("teleport", 5, 0).AddComponent<teleport>();
		t.target = targets;
		return t;
	}

	[Fact]
	public void ButtonSwitchesTheTeleportWhichCarriesThePlayerThereAndCountsIt()
	{
		GameObject player = InLevel();
		teleport tp = Teleport(Obj("end0", 40, 5), Obj("end1", -40, 8));
		button b = Button(2, tp.gameObject);
		Press(b);
		player.rigidbody2D.velocity = new Vector2(20, 0);
		Enter(tp.gameObject);
		// At the moment of entry the Player is parked far below and the game is paused.
		Assert.True(player.transform.position.y < -1000);
		Assert.True(Time.timeScale < 0.01f);
		Wait(0.3f);
		Assert.Equal(new Vector3(-40, 8, 0), player.transform.position);
		// The Player keeps its velocity across the jump.
		Assert.Equal(new Vector2(20, 0), player.rigidbody2D.velocity);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(1, PlayerPrefs.GetInt("teleportations"));
		Wait(0.5f);
		// The camera follows within half a second; precision 0 compares whole units.
		Assert.Equal(-40, Camera.main.transform.position.x, 0);
	}

	[Theory]
	[InlineData(2, false, 1, 1)]
	[InlineData(2, true, 1, 0)]
	[InlineData(22, false, 2, 1)]
	public void TeleportButtonPicksTheTargetWhilePressedAndAtItsTimeOut(byte type, bool onCzyOff, byte pressed, byte timedOut)
	{
		InLevel();
		teleport tp = Teleport(Obj("end0", 40), Obj("end1", 50), Obj("end2", 60));
		button b = Button(type, tp.gameObject);
		b.onCzyOff = onCzyOff;
		// The custom targets matter only for type 22: pressed it picks 2, timed out it picks 1.
		b.customTeleportTarget1 = 2;
		b.customTeleportTarget2 = 1;
		Press(b);
		Assert.Equal(pressed, tp.actualTarget);
		// 2.1 s is past the button's time-out in these tests, as the final assert that it has
		// popped up shows.
		Wait(2.1f);
		Assert.Equal(timedOut, tp.actualTarget);
		Assert.False(Down(b));
	}

	[Theory]
	[InlineData(3, false)]
	[InlineData(33, true)]
	public void ToggleButtonSwapsItsObjectsAndType33SwapsThemBackAtTheTimeOut(byte type, bool back)
	{
		InLevel();
		GameObject on = new GameObject("wallOn"), off = new GameObject("wallOff");
		off.SetActive(false);
		button b = Button(type, on, off);
		Press(b);
		Assert.False(on.activeSelf);
		Assert.True(off.activeSelf);
		Wait(2.1f);
		Assert.Equal(back, on.activeSelf);
		Assert.Equal(!back, off.activeSelf);
	}

	[Fact]
	public void ButtonActsOnceWhileDownAndEachStepOnRestartsItsTimeOut()
	{
		InLevel();
		GameObject wall = new GameObject("wall");
		button b = Button(33, wall);
		// A time-out of 1 s. The second press at 0.8 s restarts it, so it runs to 1.8 s: the wall
		// is still off at 1.6 s and back on at 1.9 s.
		b.timeLimit = 1;
		Press(b);
		Wait(0.8f);
		Press(b);
		// The second press while the button is down does not toggle the wall back on.
		Assert.False(wall.activeSelf);
		Wait(0.8f);
		Assert.False(wall.activeSelf);
		Assert.True(Down(b));
		Wait(0.3f);
		Assert.True(wall.activeSelf);
		Assert.False(Down(b));
		// Once the button is up, a press acts again.
		Press(b);
		Assert.False(wall.activeSelf);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void OnOrOffButtonHoldsItsObjectsOneWayUntilTheTimeOut(bool onCzyOff)
	{
		InLevel();
		GameObject bridge = new GameObject("bridge");
		// The bridge starts the opposite way from onCzyOff, so the press flips it to match and the
		// time-out flips it back.
		bridge.SetActive(!onCzyOff);
		button b = Button(4, bridge);
		b.onCzyOff = onCzyOff;
		Press(b);
		Assert.Equal(onCzyOff, bridge.activeSelf);
		Wait(2.1f);
		Assert.Equal(!onCzyOff, bridge.activeSelf);
	}

	static ruchomaTasma Belt(byte direction)
	{
		GameObject go = Obj("belt", 0, -1, false);
		// Eight units wide; the texture scale becomes 8 / 2 = 4, which the conveyor test asserts.
		go.transform.localScale = new Vector3(8, 1, 1);
		go.AddComponent<SpriteRenderer>();
		ruchomaTasma belt = go.AddComponent<ruchomaTasma>();
		belt.Direction = direction;
		return belt;
	}

	// The Player stands on the belt for one frame.
	static void StandOn(GameObject go)
	{
		GameObject player = GameObject.Find("Player");
		// A single reported contact per call, then one frame, so the belt acts once each time.
		EngineHost.Collide(player, go, new Vector2(0, 1), Vector2.zero, true);
		Example.Frames(1);
	}

	[Fact]
	public void ConveyorCarriesThePlayerStandingOnItItsWay()
	{
		GameObject player = InLevel();
		ruchomaTasma belt = Belt(1);
		Wait(0.1f);
		Assert.Equal(new Vector2(4, 1), belt.renderer.material.mainTextureScale);
		float x = player.transform.position.x;
		StandOn(belt.gameObject);
		// Direction 1 moves the Player 0.5 to the right for one contact.
		Assert.Equal(x + 0.5f, player.transform.position.x, 3);
		Wait(0.1f);
		// Without further contact the Player does not move.
		Assert.Equal(x + 0.5f, player.transform.position.x, 3);

		belt.Direction = 3;
		float vy = player.rigidbody2D.velocity.y;
		StandOn(belt.gameObject);
		// Direction 3 adds 6 to the vertical velocity instead of moving the Player sideways.
		Assert.Equal(vy + 6, player.rigidbody2D.velocity.y, 3);
	}

	[Fact]
	public void ConveyorButtonTurnsTheBeltAndBackAtTheTimeOut()
	{
		GameObject player = InLevel();
		ruchomaTasma belt = Belt(1);
		button b = Button(5, belt.gameObject);
		b.onCzyOff = true;
		Press(b);
		float x = player.transform.position.x;
		StandOn(belt.gameObject);
		// Type 5 with onCzyOff reverses the belt while pressed: the Player moves −0.5 instead of
		// +0.5.
		Assert.Equal(x - 0.5f, player.transform.position.x, 3);
		Wait(2.1f);
		x = player.transform.position.x;
		StandOn(belt.gameObject);
		Assert.Equal(x + 0.5f, player.transform.position.x, 3);
	}

	[Fact]
	public void RotatingArmTurnsItsPlatformAndAButtonTurnsItBack()
	{
		InLevel();
		GameObject rotator = new GameObject("rotator");
		GameObject platform = Obj("platform", 5, 0, false);
		platform.transform.parent = rotator.transform;
		rotator.AddComponent<childRotate>().speed = 90;
		button b = Button(6, rotator);
		Wait(1);
		// At speed 90, one second moves the platform from (5, 0) to (0, 5).
		Assert.Equal(0, platform.transform.position.x, 1);
		Assert.Equal(5, platform.transform.position.y, 1);
		Press(b);
		Wait(1);
		// After the press the rotation reverses, and a second brings the platform back to (5, 0).
		Assert.Equal(5, platform.transform.position.x, 1);
		Assert.Equal(0, platform.transform.position.y, 1);
	}

	[Theory]
	[InlineData(30, true, false, false)]
	[InlineData(31, false, true, true)]
	[InlineData(35, true, false, true)]
	public void OnOffButtonsSetTheirObjectAndType35SetsItBackAtTheTimeOut(byte type, bool before, bool pressed, bool timedOut)
	{
		InLevel();
		GameObject door = new GameObject("door");
		door.SetActive(before);
		button b = Button(type, door);
		Press(b);
		Assert.Equal(pressed, door.activeSelf);
		Wait(2.1f);
		Assert.Equal(timedOut, door.activeSelf);
		// In all three rows the button has popped up after the time-out.
		Assert.False(Down(b));
	}

	[Fact]
	public void OffAndOnButtonsPopUpAsSoonAsTheOtherUndoesThem()
	{
		InLevel();
		GameObject door = new GameObject("door");
		button off = Button(30, door), on = Button(31, door);
		// A 60 s time-out keeps the time-out from intervening, so only the other button releases a
		// pressed one.
		off.timeLimit = on.timeLimit = 60;
		Press(off);
		Assert.False(door.activeSelf);
		Assert.True(Down(off));
		Press(on);
		Assert.True(door.activeSelf);
		Assert.True(Down(on));
		Assert.False(Down(off));
		Press(off);
		Assert.False(door.activeSelf);
		Assert.False(Down(on));
	}

	[Theory]
	[InlineData(false, false, true, false, true)]
	[InlineData(false, true, true, false, false)]
	[InlineData(true, false, false, true, false)]
	[InlineData(true, true, true, true, true)]
	public void MultiButtonDoorFollowsAllItsChecks(bool wlanczanie, bool permanent, bool atStart, bool allOn, bool oneOff)
	{
		InLevel();
		GameObject check1 = new GameObject("check1"), check2 = new GameObject("check2"), door = new GameObject("door"), mirror = new GameObject("mirror");
		check1.SetActive(false);
		check2.SetActive(false);
		buttonsMultiOffOn multi = new GameObject("multi").AddComponent<buttonsMultiOffOn>();
		multi.checks = new[] {check1, check2};
		multi.sterowanyObiekt = door;
		multi.mirror = mirror;
		multi.wlanczanie = wlanczanie;
		multi.Permanent = permanent;
		button b1 = Button(31, check1), b2 = Button(31, check2);
		Wait(0.1f);
		Assert.Equal(atStart, door.activeSelf);
		Press(b1);
		Press(b2);
		Assert.Equal(allOn, door.activeSelf);
		// Across all four rows this works out true, so the mirror is active at this point in every
		// case.
		Assert.Equal(wlanczanie || !allOn, mirror.activeSelf);
		// The check is switched off directly, not through a button, to test how the door reacts to
		// one check dropping.
		check2.SetActive(false);
		Wait(0.1f);
		Assert.Equal(oneOff, door.activeSelf);
	}

	[Theory]
	[InlineData("oneWay", 10)]
	[InlineData("loop", 7.5)]
	[InlineData("goToBeginning", 2.5)]
	[InlineData("backAfterDelay", 8.5)]
	public void MovingPlatformTravelsToItsTargetInItsMode(string mode, float x)
	{
		InLevel();
		GameObject start = new GameObject("platformPath"), platform = Obj("platform", 0, 0, false);
		platform.transform.parent = start.transform;
		childMove m = start.AddComponent<childMove>();
		m.target = new GameObject("platformTarget");
		m.target.transform.position = new Vector3(10, 0, 0);
		m.child = platform;
		m.speed = 50;
		m.backDelay = 1.1f;
		// Reflection sets the public bool field named by the row; a name with no public field
		// would give null and throw.
		typeof(childMove).GetField(mode).SetValue(m, true);
		// half a unit of path a second, from the level's start delay on: at 2.5 s of run the path is 1.25 long
		while (Time.timeSinceLevelLoad < StaticScript.levelStartDelay + 2.5f) Example.Frames(1);
		Assert.Equal(x, platform.transform.position.x, 0.2f);
		// Only oneWay ends with the component disabled.
		Assert.Equal(mode != "oneWay", m.enabled);
	}

	[Fact]
	public void HoloPathBlinksFadingBeforeItGoesAndItsEndsFollow()
	{
		InLevel();
		holoPath path = new GameObject("holoPath").AddComponent<holoPath>();
		path.child = new GameObject("holo");
		path.childEnd1 = new GameObject("holoEnd1");
		path.childEnd2 = new GameObject("holoEnd2");
		foreach (GameObject go in new[] {path.child, path.childEnd1, path.childEnd2}) go.AddComponent<SpriteRenderer>();
		path.standalone = true;
		path.delay = 0.5f;
		path.on = 1;
		path.off = 0.5f;
		// With delay 0.5, on 1 and off 0.5, the waits land at 1.4 s, 1.6 s and 2.1 s after setup:
		// late in the on phase, inside the off phase, and in the next on phase.
		Wait(1.4f);
		Assert.True(path.child.activeSelf);
		Color fading = path.child.GetComponent<SpriteRenderer>().color;
		Assert.True(fading.g < 0.9f);
		// The end piece fades by the same amount as the path.
		Assert.Equal(fading.g, path.childEnd2.GetComponent<SpriteRenderer>().color.g);
		Wait(0.2f);
		Assert.False(path.child.activeSelf);
		Assert.False(path.childEnd1.activeSelf);
		Wait(0.5f);
		Assert.True(path.child.activeSelf);
		Assert.True(path.childEnd1.activeSelf);
		// Coming back on restores full colour.
		Assert.Equal(1f, path.child.GetComponent<SpriteRenderer>().color.g);
	}

	[Fact]
	public void HoloPathStartingOffStaysHiddenUntilItsDelay()
	{
		InLevel();
		holoPath path = new GameObject("holoPath").AddComponent<holoPath>();
		path.child = new GameObject("holo");
		path.child.AddComponent<SpriteRenderer>();
		path.startOFF = true;
		path.delay = 1;
		// startOFF keeps the path hidden through the delay; it appears just after 1 s and is
		// hidden again a second later.
		Wait(0.9f);
		Assert.False(path.child.activeSelf);
		Wait(0.2f);
		Assert.True(path.child.activeSelf);
		Wait(1);
		Assert.False(path.child.activeSelf);
	}

	// Eight code buttons, each switching on its check.
	static button[] CodeButtons(GameObject[] checks)
	{
		button[] buttons = new button[8];
		for (int i = 0; i < 8; i++)
		{
			// The caller's array is filled in place, so the lock's own check array receives these
			// objects.
			checks[i] = new GameObject("check" + i);
			checks[i].SetActive(false);
			buttons[i] = Button(31, checks[i]);
		}
		return buttons;
	}

	[Fact]
	public void CodeLockDropsItsWeightAndClearsTheCodeOnAWrongPressAndKeepsTheRightCode()
	{
		InLevel();
		GameObject weight = Obj("szyfr", 0, 20, false);
		// The collider starts disabled so that the lock enabling it can be observed.
		weight.collider2D.enabled = false;
		weight.AddComponent<Rigidbody2D>().gravityScale = 0;
		szyfr lockScript = weight.AddComponent<szyfr>();
		lockScript.check = new GameObject[8];
		button[] buttons = CodeButtons(lockScript.check);
		// The fourth press, 1, is where this sequence departs from the right one, which has 5
		// there.
		foreach (int i in new[] {0, 7, 3, 1})
			Press(buttons[i]);
		Example.Frames(1);
		Assert.Equal(4.85f, weight.rigidbody2D.gravityScale);
		// A wrong press clears every check and drops the weight with gravity 4.85, while its
		// collider stays off.
		Assert.All(lockScript.check, c => Assert.False(c.activeSelf));
		Assert.False(weight.collider2D.enabled);
		// Once the weight is falling fast, one frame is enough for its collider to turn on.
		weight.rigidbody2D.velocity = new Vector2(0, -80);
		Example.Frames(1);
		Assert.True(weight.collider2D.enabled);

		foreach (int i in new[] {0, 7, 3, 5, 6, 1, 4})
			Press(buttons[i]);
		Wait(0.1f);
		// All seven presses of the right sequence stay lit.
		Assert.Equal(7, System.Array.FindAll(lockScript.check, c => c.activeSelf).Length);
	}

	[Fact]
	public void CustomCodeLockOpensOnItsCodeAndClearsAWrongOne()
	{
		InLevel();
		szyfrCustom lockScript = new GameObject("szyfrCustom").AddComponent<szyfrCustom>();
		lockScript.check = new GameObject[8];
		lockScript.whatON = new GameObject("gateOpen");
		lockScript.whatON.SetActive(false);
		lockScript.WhatOFF = new GameObject("gateShut");
		// A limit of 3 means three presses make a full code.
		lockScript.limit = 3;
		button[] buttons = CodeButtons(lockScript.check);
		Press(buttons[0]);
		Press(buttons[2]);
		Example.Frames(1);
		// The two-press attempt 0, 2 already clears, since 2 is wrong in the second place.
		Assert.All(lockScript.check, c => Assert.False(c.activeSelf));
		foreach (int i in new[] {0, 1, 2})
			Press(buttons[i]);
		Example.Frames(1);
		Assert.True(lockScript.whatON.activeSelf);
		// The right code 0, 1, 2 turns on whatON and turns off WhatOFF.
		Assert.False(lockScript.WhatOFF.activeSelf);
	}
}
