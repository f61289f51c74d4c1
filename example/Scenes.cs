// The host's part of loading a scene: Unity would load the scene file; here each scene is built from the scripts that
// run there, what they find by name or tag, and their inspector fields (a field with nothing of its own gets a blank
// object named after it). Engine scenes and art are not rebuilt: textures and sprites are blank placeholders.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

public static class Scenes
{
	public static bool free;

	// how many entries the code indexes in each inspector array
	static readonly Dictionary<string, int> arraySizes = new Dictionary<string, int> {
		{"buttons", 71}, {"worldOkienko", 6}, {"dot", 6}, {"magnetBar", 21}, {"padSprite", 3}, {"smoked", 13}, {"helmetHead", 2}
	};

	static readonly string[] playerParts = {"head", "pupils", "eyes", "wallHandR", "wallHandL", "udo_R", "udo_L", "mouth_worried",
		"mouth", "mouth dead", "lydka_R", "lydka_L", "hand_R", "hand_L", "hand r jump", "hand r jump up", "hand r idle", "hand r dead",
		"hand l jump", "hand l jump up", "hand l idle", "hand l dead", "eyebrow_R", "eyebrow_L", "boot_R", "boot_L", "body", "ass",
		"arm_R", "arm_L", "helmet"};

	// the blanks the code shows as pictures (each a texture named after it), and those of them it fades in by colour
	static readonly HashSet<string> pictures = new HashSet<string>((
		"BuyConfirmNo BuyConfirmTint BuyConfirmYes KeyGreenGUI bulletBarCh bulletBarChShadow bulletBarPu " +
		"bulletBarPuShadow button1 button2 buttonFaceBook buttonFacebook buttonMute buttonPlay buttonTwitter " +
		"cameraScaleBars cheatBox cheatCheckOFF cheatCheckON coin1GUI coin2GUI coin3GUI coin4GUI coinInTheCorner " +
		"coinSilver cornerCoinNumber cornerNumber dPad dot exitBox exitNo exitTint exitYes extraJumpGUI " +
		"goldCoinInstance infoBox infoBoxAchivs infoBoxCredits infoBoxHelp infoBoxShop instantBox1 instantBox2 " +
		"instantBoxSmall joyDivider joyDividerShadow keyBlueGUI keyRedGUI label logo magnetGUI menuBG menuBGoverlay " +
		"menuButton missionField nextButton nob1 nob2 okienkoEmptyRef okienkoRef optionsCamera optionsControls " +
		"optionsInstant optionsJoypad optionsMusic optionsSound optionsTouch pad pauseButton pauseMenuBars " +
		"pausePowerUpsBox pauseTint positionBox postScreenBG postScreenOverlay powerUpsIconsClock powerUpsIconsHelmet " +
		"powerUpsIconsJump powerUpsIconsMagnet reloadButton scaleBox settingsButton silverCoinInstance statsBox " +
		"statsBoxBar stopwatchGUI suwakActive1 suwakActive2 suwakIdle1 suwakIdle2 textBar titleScreen " +
		"transitionWhite1 worldOkienko").Split(' '));
	static readonly HashSet<string> fadedIn = new HashSet<string>((
		"logo bonus label menuBG menuBGoverlay exitTint transitionWhite1 BuyConfirmTint BuyConfirmNo BuyConfirmYes " +
		"worldOkienko okienkoRef okienkoEmptyRef cameraScaleBars coin1GUI coin2GUI coin3GUI coin4GUI pauseButton " +
		"pauseTint pauseMenuBars postScreenBG").Split(' '));

	public static void Build(string name)
	{
		if (name == "start") Start();
		else if (name == "mainMenu") MainMenu();
		else if (Regex.IsMatch(name, "^[0-9]{3,4}$")) Level(name);
		else if (Regex.IsMatch(name, "^cutscene[1-5]$")) Story(name, name[8] - '0');
		else if (name == "finishNormal") Story(name, 6);
		else if (name == "finishRage") Story(name, 7);
		else if (name == "errorScene") Script<errorScene>(name);
	}

	static void Start()
	{
		GameObject go = new GameObject("StartScript");
		StartScript start = go.AddComponent<StartScript>();
		start.isAppFree = free;
		start.loading = Blank("loadingGUI");
		start.loading.guiText.color = new Color(1, 1, 1, 0);
		start.logo = Blank("logo");
		start.bonus = Blank("bonus");
		start.chartboost = new GameObject("chartboost");
		start.chartboost.AddComponent<chartBoostScript>();
	}

	static void MainMenu()
	{
		Camera();
		GameObject boy = new GameObject("playerMove");
		boy.AddComponent<Rigidbody2D>();
		boy.AddComponent<Animator>();
		mainMenuScript menu = Script<mainMenuScript>("mainMenu");
		menu.playerMove = boy.AddComponent<moveSimple>();
		menu.helpText = Resources.Load("helpText") as TextAsset;
		Fill(menu);
		menu.infoBox.guiTexture.enabled = false;
		menu.okienkoNumber.guiText.color = new Color(1, 1, 1, 0);
		// the first world window and the first dot are the groups that move the others
		foreach (GameObject group in new[] {menu.worldOkienko[0], menu.dot[0]})
		{
			group.guiTexture.texture = null;
			group.transform.localScale = new Vector3(1, 1, 1);
		}
		for (int i = 1; i <= 5; i++)
		{
			menu.worldOkienko[i].transform.parent = menu.worldOkienko[0].transform;
			menu.worldOkienko[i].guiTexture.texture = BlankTexture("world" + i);
			// above the screen until the world select places the dot of an unlocked world
			menu.dot[i].transform.parent = menu.dot[0].transform;
			menu.dot[i].transform.position = new Vector3(0.5f, 2, 0);
		}
		// the bar that the achievements and the shop copy is off screen itself; the stats' divider moves with their box
		menu.textBar.transform.position = new Vector3(0, -1, 0);
		menu.statsBoxBar.transform.parent = menu.statsBox.transform;
		foreach (GameObject text in new[] {menu.chapterLabel, menu.chapterNumbers, menu.chapterProcent, menu.gameLabel, menu.gameNumbers, menu.gameProcent})
			text.transform.parent = menu.worldStats.transform;
	}

	static void Level(string name)
	{
		GameObject player = new GameObject("Player");
		player.tag = "Player";
		player.AddComponent<Rigidbody2D>().gravityScale = 4.85f;
		player.AddComponent<BoxCollider2D>();
		player.AddComponent<Animator>();
		foreach (string part in playerParts)
			Child(player, part).AddComponent<SpriteRenderer>();
		GameObject helmet = GameObject.Find("helmet");
		helmet.AddComponent<BoxCollider2D>().enabled = false;
		helmetCollider fallen = helmet.AddComponent<helmetCollider>();
		fallen.Down = helmet.GetComponent<SpriteRenderer>();
		fallen.Up = Child(helmet, "helmetUp").AddComponent<SpriteRenderer>();
		Child(player, "groundCheck").transform.localPosition = new Vector3(0, -1.1f, 0);
		Child(player, "wallCheck").transform.localPosition = new Vector3(-0.6f, 0, 0);
		Child(player, "wallCheck2").transform.localPosition = new Vector3(0.6f, 0, 0);
		move playerScript = player.AddComponent<move>();
		playerScript.groundCheck = GameObject.Find("groundCheck");
		playerScript.wallCheck = GameObject.Find("wallCheck");
		playerScript.wallCheck2 = GameObject.Find("wallCheck2");
		playerScript.deadHandLeft = GameObject.Find("hand l dead");
		playerScript.deadHandRight = GameObject.Find("hand r dead");

		GameObject cam = Camera();
		camera cameraScript = cam.AddComponent<camera>();
		cameraScript.upLeft = new GameObject("upLeft");
		cameraScript.upLeft.transform.position = new Vector3(-100, 60, 0);
		cameraScript.downRight = new GameObject("downRight");
		cameraScript.downRight.transform.position = new Vector3(100, -60, 0);
		Fill(cameraScript);

		GameObject manager = new GameObject("_levelManager");
		_levelManager levelManager = manager.AddComponent<_levelManager>();
		StaticSettings settings = manager.AddComponent<StaticSettings>();
		levelManager.player = player;
		levelManager.playerScript = playerScript;
		levelManager.settingsScript = settings;
		levelManager.helmet = GameObject.Find("helmet");
		playerScript.levelManager = levelManager;
		Fill(levelManager);
		Fill(settings);
		Fill(playerScript);
		playerScript.rainbow.AddComponent<TrailRenderer>();
		playerScript.rainbow.AddComponent<rainbowDestroy>();
		levelManager.blackTint.AddComponent<SpriteRenderer>().color = new Color(0, 0, 0, 0);
		levelManager.levelComplete.guiText.text = "Level complete";
		levelManager.newRecord.guiText.text = "New record";
		levelManager.tapToContinue.guiText.text = "Tap to continue";
		foreach (GameObject hidden in new[] {levelManager.levelComplete, levelManager.newRecord, levelManager.tapToContinue, levelManager.levelTimeLabel})
			hidden.guiText.enabled = false;
		foreach (GameObject counter in new[] {levelManager.pausePowerUpsCounterJump, levelManager.pausePowerUpsCounterMagnet, levelManager.pausePowerUpsCounterHelmet, levelManager.pausePowerUpsCounterClock})
		{
			counter.guiText.text = "0";
			counter.guiText.enabled = false;
		}

		Coin("_coinSilver1", new Vector3(10, 0, 0));
		Coin("_coinSilver2", new Vector3(20, 0, 0));
		Coin("_coinGold", new Vector3(30, 0, 0)).tag = "coinGold";
		foreach (string found in new[] {"pad", "timeCounterSound", "temporaryItems", "powerUpFlash", "joyCancel", "joyExtraJump", "joyHelmet",
			"joyJump", "joyLeft", "joyMagnet", "joyRestart", "joySloMo", "joyUp", "_JoyDivider"})
			if (GameObject.Find(found) == null) Blank(found);
		// the floor under the Player's start, on the layer that groundCheck's line cast looks for
		GameObject ground = new GameObject("ground");
		ground.layer = 11;
		ground.transform.position = new Vector3(0, -1.5f, 0);
		ground.AddComponent<BoxCollider2D>().size = new Vector2(400, 1);
		// what the finish looks for in its own level: 4-5's falling block, 5-21's check that the challenge rooms push
		if (name == "405") new GameObject("fallingBlock");
		if (name == "521") new GameObject("impossibruCheck");
		powerUpFlash flash = GameObject.Find("powerUpFlash").AddComponent<powerUpFlash>();
		flash.guiTexture.enabled = false;
		Fill(flash);
	}

	static void Story(string name, int sceneIndex)
	{
		GameObject go = new GameObject(name);
		playerStorySceneManager story = go.AddComponent<playerStorySceneManager>();
		story.anim = go.AddComponent<Animator>();
		story.sceneIndex = sceneIndex;
		Fill(story);
		story.przyslona.AddComponent<SpriteRenderer>();
	}

	static GameObject Coin(string name, Vector3 position)
	{
		GameObject go = new GameObject(name);
		go.transform.position = position;
		go.AddComponent<BoxCollider2D>().isTrigger = true;
		go.AddComponent<coin>();
		return go;
	}

	static GameObject Camera()
	{
		GameObject cam = new GameObject("Main Camera");
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		return cam;
	}

	static T Script<T>(string name) where T : MonoBehaviour
	{
		T script = new GameObject(name).AddComponent<T>();
		Fill(script);
		return script;
	}

	static GameObject Child(GameObject parent, string name)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		go.transform.localPosition = Vector3.zero;
		return go;
	}

	// A blank object: the GUIText, GUITexture and text shadow that the game's code uses on such fields. One the code
	// shows as a picture has a texture named after it and, as Unity makes a GUI Texture, scale 0 (its pixelInset alone
	// sizes it); its colour is Unity's default, or clear where the code fades it in.
	static GameObject Blank(string name)
	{
		GameObject go = new GameObject(name);
		go.AddComponent<GUIText>();
		GUITexture texture = go.AddComponent<GUITexture>();
		string field = name.Split('[')[0];
		if (pictures.Contains(field))
		{
			texture.texture = BlankTexture(name);
			go.transform.localScale = new Vector3(0, 0, 1);
		}
		if (fadedIn.Contains(field)) texture.color = new Color(0.5f, 0.5f, 0.5f, 0);
		// the sliders' text waits right of the screen until the touch-pad setup brings it in (menu and level)
		if (name == "suwakText") go.transform.position = new Vector3(1.2f, 0.422f, 0);
		go.AddComponent<guiTextShadow>();
		return go;
	}

	static Texture2D BlankTexture(string name)
	{
		Texture2D texture = new Texture2D(1, 1, TextureFormat.RGB24, false);
		texture.name = name;
		return texture;
	}

	static int Size(string field)
	{
		int n;
		return arraySizes.TryGetValue(field, out n) ? n : 0;
	}

	// Gives every empty inspector field of the script a blank of its kind, named after the field.
	static void Fill(MonoBehaviour script)
	{
		foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (f.GetValue(script) as UnityEngine.Object || (f.GetValue(script) is Array a && a.Length > 0)) continue;
			Type t = f.FieldType;
			if (t == typeof(GameObject)) f.SetValue(script, Blank(f.Name));
			else if (t == typeof(Transform)) f.SetValue(script, new GameObject(f.Name).transform);
			else if (t == typeof(Texture) || t == typeof(Texture2D)) f.SetValue(script, BlankTexture(f.Name));
			else if (t == typeof(Sprite)) f.SetValue(script, new Sprite { name = f.Name });
			else if (t == typeof(GameObject[]) || t == typeof(Texture[]) || t == typeof(Texture2D[]) || t == typeof(Sprite[]))
			{
				Array array = Array.CreateInstance(t.GetElementType(), Size(f.Name));
				for (int i = 0; i < array.Length; i++)
				{
					string name = f.Name + "[" + i + "]";
					if (t == typeof(GameObject[])) array.SetValue(Blank(name), i);
					else if (t == typeof(Sprite[])) array.SetValue(new Sprite { name = name }, i);
					else array.SetValue(BlankTexture(name), i);
				}
				f.SetValue(script, array);
			}
		}
	}
}
