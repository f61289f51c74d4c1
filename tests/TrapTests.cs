// Traps and enemies, placed in level "101" as a level holds them and driven by contacts and frames.
using System;
using UnityEngine;
using Xunit;
using static MachineryTests;

public class TrapTests
{
	/// <summary>
	/// Reads the died flag of the move component on the object named Player; GameObject.Find only
	/// sees active objects, so the Player must be active when this is called.
	/// </summary>
	static bool Died() { return GameObject.Find("Player").GetComponent<move>().died; }

	/// <summary>
	/// Heading of the transform's right axis in degrees, from Atan2, so it falls between -180 and
	/// 180; a half turn can read as either 180 or -180.
	/// </summary>
	static float Angle(Transform t) { return Mathf.Atan2(t.right.y, t.right.x) * Mathf.Rad2Deg; }

	/// <summary>
	/// With a delay of 0.5, on 1 and off 0.5, the shock is on from 0.5 to 1.5 s, off until 2.0 s
	/// and on again after that. The reads at 1.4, 1.6 and 2.1 s each fall inside one of those
	/// windows, clear of its edges.
	/// </summary>
	[Fact]
	public void ElectricShockGoesOnAndOffAfterItsDelayAndKillsThePlayerItTouches()
	{
		InLevel();
		electricShock trap = new GameObject("electricShockTrap").AddComponent<electricShock>();
		trap.child = Obj("shock", 2, 0, true, "electricShock");
		trap.delay = 0.5f;
		trap.on = 1;
		trap.off = 0.5f;
		Wait(1.4f);
		Assert.True(trap.child.activeSelf);
		Wait(0.2f);
		Assert.False(trap.child.activeSelf);
		Wait(0.5f);
		Assert.True(trap.child.activeSelf);
		Assert.False(Died());
		// The died flag is read just before this contact, so the kill can only come from touching
		// the live shock.
		Enter(trap.child);
		Assert.True(Died());
	}

	/// <summary>
	/// Starting off, the off time comes first: off until 1.0 s, on until 2.0 s, then off. The reads
	/// at 0.9, 1.1, 1.9 and 2.1 s sit 0.1 s to either side of each switch.
	/// </summary>
	[Fact]
	public void ElectricShockStartingOffWaitsItsOffTimeThenStaysOnItsOnTime()
	{
		InLevel();
		electricShock trap = new GameObject("electricShockTrap").AddComponent<electricShock>();
		trap.child = Obj("shock", 2, 0, true, "electricShock");
		// The child is turned off by hand to match startOff, so the read at 0.9 s holds whether or
		// not the trap itself switches the child off at start.
		trap.child.SetActive(false);
		trap.startOff = true;
		trap.delay = 0.5f;
		trap.on = 1;
		trap.off = 0.5f;
		Wait(0.9f);
		Assert.False(trap.child.activeSelf);
		Wait(0.2f);
		Assert.True(trap.child.activeSelf);
		Wait(0.8f);
		Assert.True(trap.child.activeSelf);
		Wait(0.2f);
		Assert.False(trap.child.activeSelf);
	}

	/// <summary>
	/// Builds a laser whose color and start sit at the origin and whose end lies 10 along x, with
	/// the beam starting at the origin. None of these is parented, so local and world positions
	/// agree, and the tests measure the beam against these two ends.
	/// </summary>
	static laser Laser()
	{
		laser l = new GameObject("laser").AddComponent<laser>();
		l.color = new GameObject("laserColor").transform;
		l.start = new GameObject("laserStart").transform;
		l.end = new GameObject("laserEnd").transform;
		l.end.localPosition = new Vector3(10, 0, 0);
		l.beam = Obj("laser beam", 0, 0, true, "laserEye").transform;
		return l;
	}

	[Fact]
	public void LaserBeamSweepsFromStartToEndAndBurnsAPlayerRunningIntoIt()
	{
		GameObject player = InLevel();
		laser l = Laser();
		l.speed = 2;
		// The starting values lie outside the 0 to 10 path, so the first sampled position replaces
		// both.
		float min = 99, max = -99;
		// 200 single frames are sampled at speed 2, and the lowest and highest beam x must come
		// within 0.1 of 0 and 10.
		for (int i = 0; i < 200; i++)
		{
			Example.Frames(1);
			min = Math.Min(min, l.beam.position.x);
			max = Math.Max(max, l.beam.position.x);
		}
		Assert.Equal(0, min, 0.1f);
		Assert.Equal(10, max, 0.1f);

		// The same beam contact is tried twice. With the player at rest it must not kill, and once
		// the velocity is set to 20 along x it must, so the outcome turns on the player's velocity
		// at the moment of contact.
		Enter(l.beam.gameObject);
		Assert.False(Died());
		player.rigidbody2D.velocity = new Vector2(20, 0);
		Enter(l.beam.gameObject);
		Assert.True(Died());
	}

	// The upright laser moves its beam along y; the mirrored ones (pionowyWLewo, upSideDown) only flip the sign.
	[Fact]
	public void UprightLaserBeamReachesUp()
	{
		InLevel();
		laser l = Laser();
		// With pionowy set, the beam must read (0, 10) after 0.1 s: x stays at the origin and y
		// takes the 10 that the end lies along x.
		l.speed = 0;
		l.offset = 0.5f;
		l.pionowy = true;
		Wait(0.1f);
		Assert.Equal(0, l.beam.position.x, 0.01f);
		Assert.Equal(10, l.beam.position.y, 0.01f);
	}

	/// <summary>
	/// Times add up from the trap's creation. At 0.1 s blade2 and shock2 are off; at 2.7 s blade1
	/// has turned half round with shock1 off; shock1 is back by 3.0 s; the second blade and its
	/// shock are up by 13 s; and the check is still down at 27 s but up by 28.5 s.
	/// </summary>
	[Fact]
	public void RotatingShockTrapSwingsFlashesBringsItsSecondBladeAndRaisesItsCheckAtTheEnd()
	{
		InLevel();
		rotatingShockTrap trap = new GameObject("rotatingShockTrap").AddComponent<rotatingShockTrap>();
		trap.blade1 = new GameObject("blade1");
		trap.blade2 = new GameObject("blade2");
		trap.shock1 = Obj("shock1", 0, 0, true, "electricShock");
		trap.shock2 = Obj("shock2", 0, 0, true, "electricShock");
		trap.check = new GameObject("trapCheck");
		trap.check.SetActive(false);
		Wait(0.1f);
		Assert.False(trap.blade2.activeSelf);
		Assert.False(trap.shock2.activeSelf);
		Wait(2.6f);
		// Math.Abs is taken because a half turn can read as 180 or -180 from Atan2; the tolerance
		// is one degree.
		Assert.Equal(180, Math.Abs(Angle(trap.blade1.transform)), 1f);
		Assert.False(trap.shock1.activeSelf);
		Wait(0.3f);
		Assert.True(trap.shock1.activeSelf);
		Wait(10);
		Assert.True(trap.blade2.activeSelf);
		Assert.True(trap.shock2.activeSelf);
		Wait(14);
		Assert.False(trap.check.activeSelf);
		Wait(1.5f);
		Assert.True(trap.check.activeSelf);
	}

	/// <summary>
	/// Times add up: grid 0 is lit by 2.5 s and out by 3.5 s, grid 1 is the only lit grid at 5.5 s,
	/// and by 33 s the check is up with every grid dark.
	/// </summary>
	[Fact]
	public void GridTrapLightsItsTenGridsOneAtATimeThenRaisesItsCheck()
	{
		InLevel();
		gridTrap trap = new GameObject("gridTrap").AddComponent<gridTrap>();
		trap.grid = new GameObject[10];
		for (int i = 0; i < 10; i++)
		{
			// Every grid starts inactive, so any grid seen lit later was lit by the trap.
			trap.grid[i] = Obj("grid" + i, i, 0, true, "electricShock");
			trap.grid[i].SetActive(false);
		}
		trap.check = new GameObject("gridCheck");
		trap.check.SetActive(false);
		Wait(2.5f);
		Assert.True(trap.grid[0].activeSelf);
		Wait(1);
		Assert.False(trap.grid[0].activeSelf);
		Wait(2);
		Assert.True(trap.grid[1].activeSelf);
		// Assert.Single with a predicate needs exactly one active grid, so two grids lit at once
		// fail here.
		Assert.Single(trap.grid, g => g.activeSelf);
		Wait(27.5f);
		Assert.True(trap.check.activeSelf);
		Assert.DoesNotContain(trap.grid, g => g.activeSelf);
	}

	[Fact]
	public void BlocksTrapSlamsItsBlocksShakingTheCameraThenRaisesItsCheck()
	{
		InLevel();
		blocksTrap trap = new GameObject("blocksTrap").AddComponent<blocksTrap>();
		trap.blockH1 = Obj("blockH1", 130, 0, false, "killer");
		trap.blockH2 = Obj("blockH2", 0, 166, false, "killer");
		trap.blockL1 = Obj("blockL1", -193, 6, false, "killer");
		trap.blockL2 = Obj("blockL2", 143, 6, false, "killer");
		trap.check = new GameObject("blocksCheck");
		trap.check.SetActive(false);
		Wait(2.1f);
		// The camera position 2.1 s in is kept as a baseline. Each of the next 20 frames is then
		// checked for a move of more than 0.1 units (a squared distance over 0.01), so a single
		// shaking frame is enough.
		Vector3 still = Camera.main.transform.position;
		bool shook = false;
		for (int i = 0; i < 20; i++)
		{
			Example.Frames(1);
			shook |= (Camera.main.transform.position - still).sqrMagnitude > 0.01f;
		}
		// blockH1 must have reached this x in its parent's space by the end of the 20 frames.
		Assert.Equal(-17.4161f, trap.blockH1.transform.localPosition.x, 0.01f);
		Assert.True(shook);
		// The check is still down 14.5 s after the shake window and up 1.5 s later.
		Wait(14.5f);
		Assert.False(trap.check.activeSelf);
		Wait(1.5f);
		Assert.True(trap.check.activeSelf);
	}

	/// <summary>
	/// The holder sits at endX. Setting transform.parent keeps world positions, so the block made
	/// at (endX, 10) starts at local (0, 10), on smashStart, with smashEnd at the holder's origin,
	/// giving a local y range of 0 to 10.
	/// </summary>
	static blockSmash Smasher(float endX)
	{
		GameObject holder = new GameObject("smasherHolder");
		holder.transform.position = new Vector3(endX, 0, 0);
		blockSmash smash = Obj("blockSmash", endX, 10, true, "killer").AddComponent<blockSmash>();
		smash.transform.parent = holder.transform;
		smash.start = new GameObject("smashStart").transform;
		smash.start.parent = holder.transform;
		smash.start.localPosition = new Vector3(0, 10, 0);
		smash.end = new GameObject("smashEnd").transform;
		smash.end.parent = holder.transform;
		smash.end.localPosition = Vector3.zero;
		smash.downSpeed = 5;
		smash.downTime = 0.5f;
		smash.upSpeed = 1;
		smash.upTime = 0.5f;
		return smash;
	}

	[Fact]
	public void BlockSmashFallsWaitsRisesAndFallsAgainAndKillsThePlayerUnderIt()
	{
		InLevel();
		blockSmash smash = Smasher(0);
		// Times add up with downSpeed 5 and upSpeed 1. The block is down at 0.25 s and still down
		// at 0.65 s, partway up (y between 1 and 9) at 1.15 s, at the top by 1.75 s and down again
		// by 2.55 s.
		Wait(0.25f);
		Assert.Equal(0, smash.transform.localPosition.y, 0.01f);
		Wait(0.4f);
		Assert.Equal(0, smash.transform.localPosition.y, 0.01f);
		Wait(0.5f);
		Assert.InRange(smash.transform.localPosition.y, 1, 9);
		Wait(0.6f);
		Assert.Equal(10, smash.transform.localPosition.y, 0.01f);
		Wait(0.8f);
		Assert.Equal(0, smash.transform.localPosition.y, 0.01f);
		Play.Do("hit blockSmash");
		Assert.True(Died());
	}

	/// <summary>
	/// A smasher at x 0, by the camera, must tilt the camera by the 0.5 s read, seen as a nonzero y
	/// in the camera's right axis. One at x 100 must leave the camera level.
	/// </summary>
	[Theory]
	[InlineData(0, true)]
	[InlineData(100, false)]
	public void BlockSmashShakesTheCameraOnlyNearIt(float endX, bool shakes)
	{
		InLevel();
		Smasher(endX);
		Wait(0.5f);
		Assert.Equal(shakes, Math.Abs(Camera.main.transform.right.y) > 1e-4f);
		Wait(0.3f);
		Assert.Equal(0, Camera.main.transform.right.y, 4); // level again once the block rises
	}

	/// <summary>
	/// Builds a strobe over a 1x1 texture named white, starting fully transparent, with lightOn 0.1
	/// and lightOff 0.2 and linked to the Player's move component. Its check starts down, so
	/// raising the check marks the strobe's end.
	/// </summary>
	static strobeEffect Strobe()
	{
		strobeEffect strobe = new GameObject("strobeEffect").AddComponent<strobeEffect>();
		GameObject screen = new GameObject("strobe");
		strobe.strobe = screen.AddComponent<GUITexture>();
		strobe.strobe.texture = new Texture2D(1, 1, TextureFormat.RGB24, false) { name = "white" };
		strobe.strobe.color = new Color(0.5f, 0.5f, 0.5f, 0);
		strobe.player = GameObject.Find("Player").GetComponent<move>();
		strobe.lightOn = 0.1f;
		strobe.lightOff = 0.2f;
		strobe.check = new GameObject("strobeCheck");
		strobe.check.SetActive(false);
		return strobe;
	}

	[Fact]
	public void StrobeFlashesTheScreen33TimesThenGoesAndRaisesItsCheck()
	{
		InLevel();
		strobeEffect strobe = Strobe();
		int flashes = 0;
		bool lit = false;
		// The loop stops on the first frame the check is up, or after 1800 frames, so a strobe
		// that never ends cannot hang the test.
		for (int i = 0; i < 60 * 30 && !strobe.check.activeSelf; i++)
		{
			Example.Frames(1);
			// A frame counts as lit only when the white texture is on screen and alpha is over
			// 0.4. Counting only the change from unlit to lit makes a flash that spans several
			// frames count once.
			bool now = Example.Screen().Contains("texture strobe: white") && strobe.strobe.color.a > 0.4f;
			if (now && !lit) flashes++;
			lit = now;
		}
		Assert.Equal(33, flashes);
		Assert.True(strobe.check.activeSelf);
		Assert.False(strobe.strobe.gameObject.activeSelf);
	}

	[Fact]
	public void StrobeFadesOutWhenThePlayerDies()
	{
		InLevel();
		strobeEffect strobe = Strobe();
		// At 1.15 s the strobe must be showing (alpha over 0.3). After the death, alpha must reach
		// 0 within 0.2 s, and the check must still be down a second later, so a death ends the
		// strobe without completing it.
		Wait(1.15f);
		Assert.True(strobe.strobe.color.a > 0.3f);
		Enter(Obj("saw", 1, 0, true, "killer"));
		Wait(0.2f);
		Assert.True(strobe.strobe.color.a <= 0);
		Wait(1);
		Assert.False(strobe.check.activeSelf);
	}

	// A fan 2 below the Player blowing through a 10 long stream.
	static GameObject Fan(byte type, float distance)
	{
		GameObject body = new GameObject("fanBody");
		body.transform.position = new Vector3(0, -distance, 0);
		GameObject stream = Obj("fanForce", 0, 5 - distance);
		stream.transform.parent = body.transform;
		stream.transform.localScale = new Vector3(3, 10, 1);
		fan f = stream.AddComponent<fan>();
		f.fanType = type;
		return stream;
	}

	[Fact]
	public void FanLiftsThePlayerInItsStreamLessFurtherAway()
	{
		GameObject player = InLevel();
		GameObject near = Fan(2, 2);
		// One Stay contact sets the lift: 5 with the fan 2 below, and 2.5 with it 7 below, half as
		// much five units further off.
		EngineHost.Trigger(player, near, "Stay");
		Assert.Equal(5, player.rigidbody2D.velocity.y, 0.01f);
		// Velocity is zeroed between the readings, so the far fan's lift is not read on top of the
		// near one's.
		player.rigidbody2D.velocity = Vector2.zero;
		GameObject far = Fan(2, 7);
		EngineHost.Trigger(player, far, "Stay");
		Assert.Equal(2.5f, player.rigidbody2D.velocity.y, 0.01f);
	}

	// A challenge room among two, sharing the gates and the flash.
	static cubeArea Room(string name, GameObject areas, GameObject gates, GUITexture flash, float timeLimit)
	{
		GameObject go = Obj(name);
		go.transform.parent = areas.transform;
		cubeArea room = go.AddComponent<cubeArea>();
		room.flashGUI = flash;
		room.Areas = areas;
		room.Gates = gates;
		// The gates are found by name, so Rooms must create gate1 to gate4 before any room, and
		// every room ends up holding the same four gates.
		room.gate1 = GameObject.Find("gate1");
		room.gate2 = GameObject.Find("gate2");
		room.gate3 = GameObject.Find("gate3");
		room.gate4 = GameObject.Find("gate4");
		room.trap = new GameObject(name + "Trap");
		room.timeLimit = timeLimit;
		room.checks = new[] {new GameObject(name + "Check")};
		room.checks[0].SetActive(false);
		return room;
	}

	// Level 5-21, which holds the check that the rooms push, with two rooms.
	static cubeArea[] Rooms(float timeLimit)
	{
		LevelTests.ToMenu();
		LevelTests.Enter("521");
		GameObject areas = new GameObject("Areas"), gates = new GameObject("Gates");
		for (int i = 1; i <= 4; i++)
		{
			GameObject gate = new GameObject("gate" + i);
			gate.transform.parent = gates.transform;
		}
		GUITexture flash = new GameObject("flash").AddComponent<GUITexture>();
		flash.texture = new Texture2D(1, 1, TextureFormat.RGB24, false) { name = "black" };
		flash.color = new Color(0, 0, 0, 0);
		cubeArea[] rooms = {Room("roomA", areas, gates, flash, timeLimit), Room("roomB", areas, gates, flash, timeLimit)};
		// The gates are switched off only after both rooms are built, since GameObject.Find skips
		// inactive objects and would return null for them.
		foreach (Transform gate in gates.transform) gate.gameObject.SetActive(false);
		return rooms;
	}

	/// <summary>
	/// Counts the room's gates that are active, that is, shut: 4 while the player is locked in, 2
	/// once one pair has opened.
	/// </summary>
	static int GatesShut(cubeArea room)
	{
		return Array.FindAll(new[] {room.gate1, room.gate2, room.gate3, room.gate4}, g => g.activeSelf).Length;
	}

	/// <summary>
	/// True when exactly one pair is open, either gates 1 and 2 both inactive or gates 3 and 4, but
	/// not both pairs. For example, 1 and 2 off with 3 and 4 on gives true; all four off gives
	/// false.
	/// </summary>
	static bool PairOpen(cubeArea room)
	{
		return (!room.gate1.activeSelf && !room.gate2.activeSelf) != (!room.gate3.activeSelf && !room.gate4.activeSelf);
	}

	/// <summary>
	/// With a 3 s limit, the room must show the black flash, shut all four gates, start its trap
	/// and move the player within 0.3 s of entry. The trap is still running 3.3 s in and stops by
	/// 4.5 s, leaving two gates shut as one open pair; the flash is off the screen a second later.
	/// </summary>
	[Fact]
	public void ChallengeRoomShutsThePlayerInWithItsTrapUntilTheTimeRunsOutThenOpensTwoGates()
	{
		cubeArea room = Rooms(3)[0];
		GameObject player = GameObject.Find("Player");
		room.movePlayer = 2;
		Wait(0.1f);
		Assert.False(room.trap.activeSelf);
		Enter(room.gameObject);
		Wait(0.3f);
		Assert.Contains("texture flash: black", Example.Screen());
		Assert.Equal(4, GatesShut(room));
		Assert.True(room.trap.activeSelf);
		Assert.Equal(new Vector3(30.01678f, 142.9575f, 0), player.transform.position);
		Wait(3);
		Assert.True(room.trap.activeSelf);
		Wait(1.2f);
		Assert.False(room.trap.activeSelf);
		Assert.Equal(2, GatesShut(room));
		Assert.True(PairOpen(room));
		Assert.Equal(1, GameObject.Find("impossibruCheck").transform.position.z);
		Wait(1);
		Assert.DoesNotContain("texture flash", Example.Screen());
	}

	/// <summary>
	/// With a zero limit, the trap keeps running until the room's check is raised. The room then
	/// lowers the check again and opens one pair.
	/// </summary>
	[Fact]
	public void ChallengeRoomWithoutTimeLimitEndsWhenItsChecksAreUp()
	{
		cubeArea room = Rooms(0)[0];
		Enter(room.gameObject);
		Wait(5);
		Assert.True(room.trap.activeSelf);
		room.checks[0].SetActive(true);
		Wait(0.5f);
		Assert.False(room.trap.activeSelf);
		Assert.False(room.checks[0].activeSelf);
		Assert.True(PairOpen(room));
	}

	/// <summary>
	/// Room 0 has 0.5 s and is done before its second entry, which only leaves two gates shut. Room
	/// 1, with 60 s, then shuts the shared gates. Entering room 0 after that must open one of its
	/// pairs without restarting its trap.
	/// </summary>
	[Fact]
	public void ChallengeRoomDoneAndEnteredAgainAfterAnotherOnlyOpensItsGates()
	{
		cubeArea[] rooms = Rooms(0.5f);
		rooms[1].timeLimit = 60;
		Enter(rooms[0].gameObject);
		Wait(2.5f);
		Enter(rooms[0].gameObject);
		Wait(0.5f);
		Assert.Equal(2, GatesShut(rooms[0]));
		Enter(rooms[1].gameObject);
		Wait(0.3f);
		// The gates are shared, so this count sees room 1 shutting them through room 0's
		// references.
		Assert.Equal(4, GatesShut(rooms[0]));
		Assert.True(rooms[1].trap.activeSelf);
		Enter(rooms[0].gameObject);
		Wait(0.3f);
		Assert.False(rooms[0].trap.activeSelf);
		Assert.True(PairOpen(rooms[0]));
	}

	// The saw pieces a broken saw leaves: a sound that goes after a second.
	static GameObject SawPieces()
	{
		GameObject pieces = Prefab("sawDemolition");
		pieces.AddComponent<AudioSource>();
		pieces.AddComponent<sawDemolition>();
		return pieces;
	}

	/// <summary>
	/// The saw prefab is a trigger, so contacts arrive as trigger events. It is tagged killer so
	/// Clones can find its copies, and it carries its own pieces prefab.
	/// </summary>
	static GameObject SawPrefab(string name, bool bouncy = false)
	{
		GameObject saw = Prefab(name);
		saw.AddComponent<BoxCollider2D>().isTrigger = true;
		saw.AddComponent<Rigidbody2D>();
		saw.tag = "killer";
		sawRigidbody s = saw.AddComponent<sawRigidbody>();
		s.sawDemolition = SawPieces();
		s.bouncy = bouncy;
		return saw;
	}

	/// <summary>
	/// Instantiate names copies with a (Clone) suffix, so matching on that name picks out the
	/// spawned saws and leaves out the prefab itself. FindGameObjectsWithTag returns only active
	/// objects.
	/// </summary>
	static GameObject[] Clones(string name)
	{
		return Array.FindAll(GameObject.FindGameObjectsWithTag("killer"), g => g.name == name + "(Clone)");
	}

	/// <summary>
	/// Times add up. There is no saw at 0.9 s. At 1.1 s there is one at the gun's spot with x speed
	/// 30 and the gun's gravity 2, parented to the gun, while the gun's inner saw is pushed 1 to 3
	/// down. By 1.6 s the inner saw is back near 0, and by 2.1 s a second saw is out.
	/// </summary>
	[Fact]
	public void SawGunShootsASawEachPeriodAndItsSawRecoils()
	{
		InLevel();
		sawGun gun = Obj("sawGun", 5, 0, false).AddComponent<sawGun>();
		gun.sawRigidbodyObj = SawPrefab("sawRigidbody");
		gun.sawObj = new GameObject("sawInGun");
		gun.sawObj.transform.parent = gun.transform;
		gun.sawObj.transform.localPosition = Vector3.zero;
		gun.RightDownLeftUp = 1;
		gun.sawGravity = 2;
		Wait(0.9f);
		Assert.Empty(Clones("sawRigidbody"));
		Wait(0.2f);
		GameObject saw = Assert.Single(Clones("sawRigidbody"));
		Assert.Equal(new Vector3(5, 0, 0), saw.transform.position);
		Assert.Equal(30, saw.rigidbody2D.velocity.x);
		Assert.Equal(2, saw.rigidbody2D.gravityScale);
		Assert.Same(gun.transform, saw.transform.parent);
		Assert.InRange(gun.sawObj.transform.localPosition.y, -3, -1);
		Wait(0.5f);
		Assert.Equal(0, gun.sawObj.transform.localPosition.y, 0.11f);
		Wait(0.5f);
		Assert.Equal(2, Clones("sawRigidbody").Length);
	}

	// Ways 1-8 shoot along a fixed direction (way 1 above); way 9 shoots up, sideways by its angleOffset.
	[Fact]
	public void SawGunOfWay9ShootsUpAtItsAngle()
	{
		InLevel();
		sawGun gun = Obj("sawGun", 5, 0, false).AddComponent<sawGun>();
		gun.sawRigidbodyObj = SawPrefab("sawRigidbody");
		gun.sawObj = new GameObject("sawInGun");
		gun.RightDownLeftUp = 9;
		gun.angleOffset = 0.5f;
		// angleOffset 0.5 gives a sideways speed of 15, which is 0.5 times the upward 30.
		Wait(1.1f);
		Vector2 v = Clones("sawRigidbody")[0].rigidbody2D.velocity;
		Assert.Equal(15, v.x, 0.01f);
		Assert.Equal(30, v.y, 0.01f);
	}

	static sawFountain Fountain()
	{
		sawFountain fountain = Obj("sawFountain", 0, -5, false).AddComponent<sawFountain>();
		fountain.transform.localScale = new Vector3(2, 2, 1);
		fountain.sawRigidBouncy = SawPrefab("sawBouncy", true);
		return fountain;
	}

	/// <summary>
	/// One frame is enough for the first burst of 7 saws. Each rises at 30 to 90, moves sideways at
	/// most 30 either way, has gravity 4.85 and sits under the fountain; 1.05 s later a second
	/// burst makes 14.
	/// </summary>
	[Fact]
	public void SawFountainSpraysItsSawsUpwardEachPeriod()
	{
		InLevel();
		sawFountain fountain = Fountain();
		Example.Frames(1);
		GameObject[] saws = Clones("sawBouncy");
		Assert.Equal(7, saws.Length);
		Assert.All(saws, s =>
		{
			Assert.InRange(s.rigidbody2D.velocity.x, -30, 30);
			Assert.InRange(s.rigidbody2D.velocity.y, 30, 90);
			Assert.Equal(4.85f, s.rigidbody2D.gravityScale);
			Assert.Same(fountain.transform, s.transform.parent);
		});
		Wait(1.05f);
		Assert.Equal(14, Clones("sawBouncy").Length);
	}

	[Fact]
	public void SawFountainWaitsItsDelayAndKeepsUnderItsTopSpeed()
	{
		InLevel();
		sawFountain fountain = Fountain();
		// With delay 1 the first burst comes between 0.9 and 1.1 s, and multiPredkoscV at 0.5
		// keeps the upward speeds within 15 to 30, against 30 to 90 in the test above.
		fountain.delay = 1;
		fountain.multiPredkoscV = 0.5f;
		Wait(0.9f);
		Assert.Empty(Clones("sawBouncy"));
		Wait(0.2f);
		GameObject[] saws = Clones("sawBouncy");
		Assert.Equal(7, saws.Length);
		Assert.All(saws, s => Assert.InRange(s.rigidbody2D.velocity.y, 15, 30));
	}

	/// <summary>
	/// Spawns a live copy at (3, 0, 0); the pieces later found there take this position.
	/// </summary>
	static GameObject Saw(bool bouncy)
	{
		return (GameObject)UnityEngine.Object.Instantiate(SawPrefab("sawRigidbody", bouncy), new Vector3(3, 0, 0), Quaternion.identity);
	}

	/// <summary>
	/// The frame after the trigger lets any Destroy called during the trigger take effect, since
	/// Unity removes destroyed objects at the end of the frame; Unity's == then reports the saw as
	/// null.
	/// </summary>
	static void SawHits(GameObject saw, GameObject other)
	{
		EngineHost.Trigger(saw, other, "Enter");
		Example.Frames(1);
	}

	[Fact]
	public void SawBreaksOnAWallIntoPiecesThatGoAfterASecondButFliesThroughFansAndLayer8()
	{
		InLevel();
		GameObject saw = Saw(false);
		// Contacts with a fanForce object and with a layer 8 object must leave the saw whole; only
		// the wall breaks it.
		SawHits(saw, Obj("fanForce"));
		GameObject coin = Obj("coinLayer8");
		coin.layer = 8;
		SawHits(saw, coin);
		Assert.True(saw != null);
		SawHits(saw, Obj("wall", 3, 0, false));
		Assert.True(saw == null);
		GameObject pieces = GameObject.Find("sawDemolition(Clone)");
		Assert.Equal(new Vector3(3, 0, 0), pieces.transform.position);
		AudioSource sound = pieces.GetComponent<AudioSource>();
		// The pieces' sound must reach three times the camera's orthographic size, play at the
		// game's sound volume and use a pitch from 0.5 to 1.
		Assert.Equal(Camera.main.orthographicSize * 3, sound.maxDistance);
		Assert.Equal(StaticScript.soundVol, sound.volume);
		Assert.InRange(sound.pitch, 0.5f, 1);
		Wait(1.05f);
		Assert.True(pieces == null);
	}

	[Fact]
	public void BouncySawSurvivesItsFirstWallAndKillersButBreaksByItsFourth()
	{
		InLevel();
		GameObject saw = Saw(true);
		// Five killer hits come first, and the bouncy saw must survive them.
		for (int i = 0; i < 5; i++)
			SawHits(saw, Obj("saw", 3, 0, true, "killer"));
		int walls = 0;
		// Walls are hit until the saw is gone. The cap of 10 keeps the loop finite if the saw
		// never breaks, and the test accepts a break at the second to fourth wall.
		while (saw != null && walls < 10)
		{
			SawHits(saw, Obj("wall", 3, 0, false));
			walls++;
		}
		Assert.InRange(walls, 2, 4);
	}

	[Fact]
	public void SawPiecesGoAtOnceWhenTheCurtainCloses()
	{
		InLevel();
		Enter(Obj("saw", 1, 0, true, "killer"));
		while (!StaticScript.kurtynaActive && Time.timeSinceLevelLoad < 20) Example.Frames(1);
		// The frame loop above stops when the curtain flag rises or 20 s after the level load.
		// Pieces made once the flag is up must be gone after one frame.
		Assert.True(StaticScript.kurtynaActive);
		GameObject pieces = (GameObject)UnityEngine.Object.Instantiate(SawPieces());
		Example.Frames(1);
		Assert.True(pieces == null);
	}

	[Fact]
	public void SawSpinsButStandsStillWhileTimeIsAlmostStopped()
	{
		InLevel();
		// At speed 3 the saw turns 3 degrees a frame, so 30 after 10 frames. After the teleport is
		// entered, the angle must stay the same over 5 more frames.
		sawRotation saw = new GameObject("saw").AddComponent<sawRotation>();
		saw.speed = 3;
		Example.Frames(10);
		Assert.Equal(30, Angle(saw.transform), 0.1f);
		teleport tp = Obj("teleport", 0, 0).AddComponent<teleport>();
		tp.target = new[] {new GameObject("teleportEnd")};
		Enter(tp.gameObject);
		float angle = Angle(saw.transform);
		Example.Frames(5);
		Assert.Equal(angle, Angle(saw.transform));
	}

	/// <summary>
	/// Builds a rocket prefab with its explosion prefab and returns a copy at (x, 0, 0). The rocket
	/// is on layer 8, both are triggers, and the two sprites are named so Sprite can tell the idle
	/// state from the active one.
	/// </summary>
	static GameObject Rocket(float x)
	{
		GameObject explosion = Prefab("explosion");
		explosion.tag = "explosion";
		explosion.AddComponent<BoxCollider2D>().isTrigger = true;
		explosion.AddComponent<ParticleSystem>();
		explosion.AddComponent<Renderer>();
		explosion.AddComponent<rocketExplosion>();
		GameObject rocket = Prefab("rakieta");
		rocket.layer = 8;
		rocket.AddComponent<BoxCollider2D>().isTrigger = true;
		rocket.AddComponent<AudioSource>();
		rocket.AddComponent<SpriteRenderer>();
		rakieta r = rocket.AddComponent<rakieta>();
		r.explosion = explosion;
		r.rockerIdle = new Sprite { name = "rocketIdle" };
		r.rocketActive = new Sprite { name = "rocketActive" };
		return (GameObject)UnityEngine.Object.Instantiate(rocket, new Vector3(x, 0, 0), Quaternion.identity);
	}

	static string Sprite(GameObject rocket) { return rocket.GetComponent<SpriteRenderer>().sprite.name; }

	[Fact]
	public void RocketTurnsToThePlayerInSightFliesAtHimAndItsExplosionKillsAndIsCounted()
	{
		GameObject player = InLevel();
		// The rocket starts 40 to the left. After 0.5 s it must show its active sprite and move
		// right by more than 0.6 in one frame.
		GameObject rocket = Rocket(-40);
		Wait(0.5f);
		Assert.Equal("rocketActive", Sprite(rocket));
		float x = rocket.transform.position.x;
		Example.Frames(1);
		Assert.True(rocket.transform.position.x > x + 0.6f);

		// Touching the player must destroy the rocket within a frame, leave one explosion copy and
		// count the explosion in the rocketExploded preference.
		EngineHost.Trigger(rocket, player, "Enter");
		Example.Frames(1);
		Assert.True(rocket == null);
		GameObject explosion = GameObject.Find("explosion(Clone)");
		Assert.Equal(1, PlayerPrefs.GetInt("rocketExploded"));
		Assert.Equal("explosion", GameObject.Find("explosion(Clone)/audioClip").GetComponent<AudioSource>().clip.name);
		Enter(explosion);
		Assert.True(Died());
		// The explosion kills on contact, has its collider off by 0.3 s and is gone by 1.5 s.
		Wait(0.3f);
		Assert.False(explosion.collider2D.enabled);
		Wait(1.2f);
		Assert.True(explosion == null);
	}

	[Fact]
	public void RocketBehindAWallIdlesAndFliesOnItsWay()
	{
		InLevel();
		GameObject rocket = Rocket(-40);
		// With a wall at -20, between the rocket and the player, the rocket must keep its idle
		// sprite after 0.2 s and must have moved further left.
		Obj("wall", -20, 0, false);
		Wait(0.2f);
		Assert.Equal("rocketIdle", Sprite(rocket));
		Assert.True(rocket.transform.position.x < -40);
	}

	[Fact]
	public void RocketsMeetingBothExplodeAndEarnTheirAchievement()
	{
		InLevel();
		GameObject rocket1 = Rocket(-40), rocket2 = Rocket(40);
		Assert.False(StaticScript.rocketsColidedAchiv);
		// One trigger between the two rockets must destroy both within two frames, set the
		// achievement flag and count two explosions.
		EngineHost.Trigger(rocket1, rocket2, "Enter");
		Example.Frames(2);
		Assert.True(rocket1 == null && rocket2 == null);
		Assert.True(StaticScript.rocketsColidedAchiv);
		Assert.Equal(2, PlayerPrefs.GetInt("rocketExploded"));
	}

	[Fact]
	public void RocketExplodesSoonAfterThePlayerDies()
	{
		InLevel();
		GameObject rocket = Rocket(-40);
		Enter(Obj("saw", 1, 0, true, "killer"));
		// The death turns off the player's collider. The rocket must survive 0.25 s but be gone by
		// 0.4 s, leaving its explosion behind.
		Assert.False(GameObject.Find("Player").collider2D.enabled);
		Wait(0.25f);
		Assert.True(rocket != null);
		Wait(0.15f);
		Assert.True(rocket == null);
		Assert.NotNull(GameObject.Find("explosion(Clone)"));
	}
}
