// Effects, in level "101" (or the screens that show them), driven by the game's calls, contacts and frames.
using System;
using System.Reflection;
using UnityEngine;
using Xunit;
using static MachineryTests;

/// <summary>
/// Each test starts a game through MachineryTests or PlayerTests helpers, then lets game time pass
/// with Wait or Example.Frames. It then reads what the game left behind: the text of
/// Example.Screen, objects found by path, and component values. Several tests build bare
/// GameObjects and attach a single game script to them. Checks written as x == null or x != null
/// rely on the engine's == overload, under which a destroyed object equals null even though the C#
/// reference is still set.
/// </summary>
public class EffectTests
{
	// Unlimited PowerUps (shop item 17, paid with a server bonus) shows all four in the pause menu; a tap uses one.
	[Theory]
	[InlineData(300, "helmetFlash")]
	[InlineData(220, "clockFlash")]
	[InlineData(420, "magnetFlash")]
	[InlineData(540, "extraJumpFlash")]
	public void PowerUpUsedFlashesItsPictureGrowingAndFadingAway(int y, string picture)
	{
		Play.FirstRun();
		Play.Do("wait 12");
		// Funds the save first, so the purchase asserted on the next line can go through.
		StaticScript.updateValues("bonus", bonus: 509);
		bool[] items = new bool[StaticScript.shopItems.Length];
		items[17] = true;
		Assert.True(StaticScript.updateValues("shop+", null, null, items, new int[items.Length]));
		Application.LoadLevel("101");
		// Escape opens the pause menu, and the tap at x 1200 lands on the row this case's y names,
		// for example 300 for the helmet.
		Play.Do("wait 1", "Escape", "wait 0.5", "tap 1200 " + y);
		Wait(0.25f);
		Assert.Contains("texture powerUpFlash(Clone): " + picture, Example.Screen());
		GUITexture flash = GameObject.Find("powerUpFlash(Clone)").guiTexture;
		// A quarter second in, the picture is still growing, and x = -width/2 keeps it centred.
		Assert.InRange(flash.pixelInset.width, 200, 280);
		Assert.Equal(-flash.pixelInset.width / 2, flash.pixelInset.x, 0.01f);
		Wait(0.3f);
		Assert.Equal(480, flash.pixelInset.width, 0.01f);
		Wait(0.25f);
		// Assert.Null would fail here, because the variable still holds the destroyed component;
		// only the engine's == reports it gone.
		Assert.True(flash == null);
		Assert.DoesNotContain("powerUpFlash", Example.Screen());
		// Only the clone is destroyed; the object it was copied from stays.
		Assert.NotNull(GameObject.Find("powerUpFlash"));
	}

	// Rainbow Trail (shop item 4) bought and ticked: a teleport leaves the trail behind and the Player gets a new one.
	[Fact]
	public void RainbowTrailLeftBehindGoesThreeSecondsLater()
	{
		PlayerTests.StartLevel(4);
		GameObject trail = GameObject.Find("Player/rainbow(Clone)");
		// Four seconds attached is longer than a left-behind trail lasts, so only detaching starts
		// that count.
		Wait(4);
		Assert.True(trail != null);
		Enter(Teleport(Obj("end", 40, 5)).gameObject);
		Wait(0.3f);
		Assert.Null(trail.transform.parent);
		Assert.NotNull(GameObject.Find("Player/rainbow(Clone)"));
		// Contact came 0.3 s earlier: the old trail still exists 3.2 s after it and is gone by 3.4
		// s.
		Wait(2.9f);
		Assert.True(trail != null);
		Wait(0.2f);
		Assert.True(trail == null);
	}

	[Theory]
	[InlineData(0, true)]
	[InlineData(200, false)]
	public void HelmetKnockedOffBangsOnTheGroundIfInSightFallsBehindAndGoes(float groundX, bool heard)
	{
		GameObject player = InLevel();
		player.GetComponent<move>().addHelmet();
		Enter(Obj("saw", 1, 0, true, "killer"));
		GameObject fallen = GameObject.Find("helmet(Clone)");
		Assert.True(fallen.collider2D.enabled);
		fallen.transform.position = new Vector3(groundX, -2, -9);
		// Hitting the Player leaves the fallen helmet's collider on; only the ground contact turns
		// it off.
		EngineHost.Collide(fallen, player, new Vector2(0, 1), new Vector2(20, 30));
		Assert.True(fallen.collider2D.enabled);
		EngineHost.Collide(fallen, GameObject.Find("ground"), new Vector2(0, 1), new Vector2(20, 30));
		Assert.False(fallen.collider2D.enabled);
		Assert.Equal(50, fallen.GetComponent<SpriteRenderer>().sortingOrder);
		Assert.Equal(51, GameObject.Find("helmet(Clone)/helmetUp").GetComponent<SpriteRenderer>().sortingOrder);
		GameObject bang = GameObject.Find("helmet(Clone)/audioClip");
		// With the ground at x 0 the bang is made; at x 200 no audioClip child appears.
		Assert.Equal(heard, bang != null);
		if (heard)
		{
			Assert.Equal("helmetBang", bang.GetComponent<AudioSource>().clip.name);
			// (20² + 30²) / 600 = 1300 / 600, so the volume is about 2.17 × soundVol.
			Assert.Equal(StaticScript.soundVol * (20 * 20 + 30 * 30) / 600f, bang.GetComponent<AudioSource>().volume, 0.001f);
		}
		// The helmet lasts three seconds from the ground contact: it is there at 2.9 s and gone by
		// 3.1 s.
		Wait(2.9f);
		Assert.True(fallen != null);
		Wait(0.2f);
		Assert.True(fallen == null);
	}

	[Fact]
	public void ParticlesDrawOnTheirLayerAndGoAfterTheirTimeIfTheyHaveOne()
	{
		InLevel();
		GameObject smoke = new GameObject("smoke"), sparks = new GameObject("sparks");
		foreach (GameObject go in new[] {smoke, sparks})
		{
			go.AddComponent<ParticleSystem>();
			go.AddComponent<Renderer>();
		}
		particleSortingLayer s = smoke.AddComponent<particleSortingLayer>();
		// layerID becomes the sortingOrder; with no layerName set, the layer is particleFront.
		s.layerID = 7;
		s.destroyTime = 1;
		sparks.AddComponent<particleSortingLayer>().layerName = "shape";
		Example.Frames(1);
		Assert.Equal("particleFront", smoke.GetComponent<Renderer>().sortingLayerName);
		Assert.Equal(7, smoke.GetComponent<Renderer>().sortingOrder);
		Assert.Equal("shape", sparks.GetComponent<Renderer>().sortingLayerName);
		// With destroyTime 1, smoke is gone by 1.05 s; sparks has none set and is still there 2 s
		// later.
		Wait(1.05f);
		Assert.True(smoke == null);
		Wait(2);
		Assert.True(sparks != null);
	}

	[Fact]
	public void CoinSpinsAtItsOwnSpeedAndSizeWhateverItsHolderScale()
	{
		InLevel();
		GameObject holder = new GameObject("coinHolder");
		holder.transform.localScale = new Vector3(2, 2, 1);
		GameObject coin = new GameObject("coinSprite");
		coin.transform.parent = holder.transform;
		coin.AddComponent<coinRotation>();
		Example.Frames(1);
		// The holder doubles scale, so localScale × 2 is the coin's world size, which stays within
		// 0.5 to 0.75.
		Assert.InRange(coin.transform.localScale.x * 2, 0.5f, 0.75f);
		float before = Mathf.Atan2(coin.transform.right.y, coin.transform.right.x) * Mathf.Rad2Deg;
		Example.Frames(1);
		float step = Mathf.Atan2(coin.transform.right.y, coin.transform.right.x) * Mathf.Rad2Deg - before;
		Assert.InRange(Math.Abs(step), 6.99f, 14.01f);
	}

	[Fact]
	public void RandomCoinLocationPutsTheCoinOnOneOfFiveSpotsAndGoes()
	{
		InLevel();
		GameObject coin = new GameObject("coinHidden");
		coin.transform.position = new Vector3(0, 0, 2);
		randomCoinLocation r = new GameObject("randomCoinLocation").AddComponent<randomCoinLocation>();
		r.coin = coin;
		Example.Frames(2);
		// The five spots lie 120 apart on the line y = -65, z keeps the coin's own 2, and the
		// script is gone after placing the coin.
		Assert.Contains(coin.transform.position.x, new float[] {-305, -185, -65, 55, 175});
		Assert.Equal(-65, coin.transform.position.y);
		Assert.Equal(2, coin.transform.position.z);
		Assert.True(r == null);
	}

	[Fact]
	public void RandomBlockPositionSwapsItsTwoBlocksAtRandom()
	{
		InLevel();
		randomBlockPosition r = new GameObject("randomBlockPosition").AddComponent<randomBlockPosition>();
		r.blockG = new GameObject("blockG");
		r.blockS = new GameObject("blockS");
		Example.Frames(1);
		// One block lands at -438 and the other at -190, in either order, so their sum is -628
		// whichever way they swap.
		Assert.Equal(-628, r.blockG.transform.position.x + r.blockS.transform.position.x);
		Assert.Contains(r.blockG.transform.position.x, new float[] {-438, -190});
	}

	[Fact]
	public void LevelTimerShowsWithADarkShadowThatFollowsIt()
	{
		InLevel();
		Wait(1.5f);
		Assert.Contains("text levelTimerGUI: 2:", Example.Screen());
		GUIText shadow = GameObject.Find("levelTimerGUI/levelTimerGUIShadow").guiText;
		Assert.Equal("2:", shadow.text);
		Assert.Equal(0.25f, shadow.color.a);
		Assert.Equal(new Vector2(3, -3), shadow.pixelOffset);
	}

	[Fact]
	public void ButtonClickSoundPlaysOnTheButtonAndGoesWhenTheClipEnds()
	{
		InLevel();
		GameObject b = Obj("button", 3, 0);
		b.AddComponent<button>().sterowanyObiekt = new GameObject[0];
		Enter(b);
		GameObject click = GameObject.Find("button/audioClip");
		AudioSource source = click.GetComponent<AudioSource>();
		Assert.Equal("menuClick", source.clip.name);
		Assert.Equal(StaticScript.soundVol, source.volume);
		Assert.Equal(0f, source.dopplerLevel);
		Wait(0.1f);
		Assert.True(click == null);
	}

	[Fact]
	public void EveryClipTheGameNamesIsLoadedFromResources()
	{
		InLevel();
		foreach (FieldInfo f in typeof(mySound).GetFields(BindingFlags.Public | BindingFlags.Static))
		{
			AudioClip clip = (AudioClip)f.GetValue(null);
			// f.Name serves as the failure message and names the unloaded clip; != null also
			// counts a destroyed clip as missing.
			Assert.True(clip != null, f.Name);
		}
	}
}
