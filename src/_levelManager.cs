/*
 * Runs one level scene. Start reads the world and stage from the last three characters of the
 * scene name, lays out HUD textures in proportion to the screen, resets per-level static counters
 * and achievement flags, reads stored pad settings and item flags, and may send the player to a
 * cutscene first. Update then dispatches each frame to the post-level screen, the finish sequence
 * or the restart transition. Otherwise it drives the start countdown, the level timer with its
 * record bar, the power-up and magnet bars, bullet time, and pause and restart input. bulletTime
 * writes mainCounterRecordColor, mainCounterColor and Time.timeScale, which Update reads for the
 * timer colours and elapsed time.
 */
using UnityEngine;

 
 
using CodeStage.AntiCheat.ObscuredTypes;

using UnityEngine;
public partial class _levelManager : MonoBehaviour
{
	private Texture2D screenShot;
    //to wszystkie zmiennie które będą potrzebne 

	//Viewing fields
	public float recordTime = 5.5f;

	//Logic and settings	

	private bool movementGranted;
	private bool levelFinished;
	private bool postScreen;

	public bool pauseScreen;
	public bool pauseScreenExit;
	private bool pauseScreenComplete;
	private bool cheatDraw;
	private float pauseTimer;

	public move playerScript;
	public StaticSettings settingsScript;

	public Texture[] buttons;


	
	//finish scene & counters
	private float finishSceneTimer;
	private float levelTime;
	private float tempTime;
	private Color mainCounterColor;
	private Color mainCounterRecordColor;

	/// <summary>
	/// 99 tells checkAchievements to scan, values below 99 are the mission index being shown, 100
	/// waits for dismissal and 200 means none is left.
	/// </summary>
	private byte missionCheckState = 99;

	public Texture[] magnetBar;

	private float checkTimer;
	
	private string odliczanieTemp;
	private byte coinToCorner;
	
	private float iconScale;
	private float iconGap;
	private float inventoryStart;
	
	private bool coinSilver1;
	private bool coinSilver2;

	private byte tempCoin = 9;
	private byte extraJumpPosition = 9;
	private byte magnetPosition = 9;
	private byte keyRedPosition = 9;
	private byte keyBluePosition = 9;
	private byte keyGreenPosition = 9;
	
	private byte iconCount;
	
	private bool stopTimer;	
	
	private Vector2 missionCheckCoinPosition;
	
	private Color alphaColorSilver;
	private Color alphaColorGold;
	private Color alphaColorSilverOld;
	private Color alphaColorGoldOld;
	
	private int setne;

	private bool bulletTimeActive;

	private float kurtynaTimer;

	
	public GameObject loadingGUI;
	
	public GameObject player;
	
	public GameObject coin1GUI;
	public GameObject coin2GUI;
	public GameObject coin3GUI;
	public GameObject coin4GUI;
	
	public GameObject extraJumpGUI;
	public GameObject keyBlueGUI;
	public GameObject KeyGreenGUI;
	public GameObject keyRedGUI;
	public GameObject magnetGUI;
	
	public GameObject levelTimeLabel;
	public GameObject levelBestTimeLabel;
	public GameObject levelTimerGUI;
	public GameObject levelTimerGUISetne;
	public GameObject odliczanieDoStartuGUI;
	public GameObject stopwatchGUI;
	
	public GameObject blackTint;
	public GameObject levelComplete;
	public GameObject menuButton;
	public GameObject reloadButton;
	public GameObject nextButton;
	public GameObject newRecord;
	public GameObject tapToContinue;
	public GameObject postScreenBG;
	
	public GameObject coinCounter;
	public GameObject coinInTheCorner;
	public GameObject cornerCoinNumber;
	public GameObject levelTitle;
	public GameObject missionField;
	public GameObject silverCoinInstance;
	public GameObject goldCoinInstance;
	public GameObject postScreenOverlay;
	
	public GameObject missionInst;
	public GameObject missionCoinInst;
	public GameObject missionBox;
	public GameObject infoBox;
	
	public GameObject infoTitle;
	public GameObject infoName;
	public GameObject infoDescription;	
	
	public GameObject pauseButton;
	public GameObject pad;
	public GameObject pauseTint;
	public GameObject pauseMenuBars;
	public GameObject pausePowerUpsBox;
	public GameObject settingsButton;
	public GameObject powerUpsIconsClock;
	public GameObject powerUpsIconsHelmet;
	public GameObject powerUpsIconsJump;
	public GameObject powerUpsIconsMagnet;
	
	public GameObject pausePowerUpsCounterJump;
	public GameObject pausePowerUpsCounterMagnet;
	public GameObject pausePowerUpsCounterHelmet;
	public GameObject pausePowerUpsCounterClock;
	
	public GameObject cheatBox;
	public GameObject cheatCheckOFF;
	public GameObject cheatCheckON;
	public GameObject cheatBoxGroup;
	
	public GameObject circleTransition;

	public GameObject transitionWhite1;
	public GameObject transitionWhite2;
	public GameObject transitionWhite3;
	public GameObject transitionWhite4;

	public GameObject buttonFaceBook;
	public GameObject buttonTwitter;
	
	public GameObject bulletBarCh;
	public GameObject bulletBarPu;
	public GameObject bulletBarChShadow;
	public GameObject bulletBarPuShadow;
	
	/// <summary>
	/// The time scale bullet time starts from. bulletTime moves it toward 1 as the level time nears
	/// recordTime, and holds it here during the power-up.
	/// </summary>
	private float bulletTimeValue = 0.5f;
	
	private ObscuredInt powerUp1 = 0;
	private ObscuredInt powerUp2 = 0;
	private ObscuredInt powerUp3 = 0;
	private ObscuredInt powerUp4 = 0;
	/// <summary>
	/// Start fills this from the front with the shop item indexes 4 to 14 that pass their check,
	/// counting them in cheatsAvailable. Eleven loop passes match the eleven slots, so the index
	/// stays in range.
	/// </summary>
	private int[] cheatID = { 73, 73, 73, 73, 73, 73, 73, 73, 73, 73, 73 };
	
	public GameObject magnetInstance;
	
	public GameObject helmet;
	
	

	private ObscuredInt coinTempValue = 99999;
	
	private ObscuredInt[] pausePowerUps = { 0, 0, 0, 0 }; 
	
	private byte finishSceneStep = 0;
	private bool jumpFromPowerUp = false;
	
	private bool helmetFromPowerUp = false;

	private byte pauseStep;
	
	private float barEnd;
	
	public Sprite thumbUp;
	public Sprite smile;
	
	private float powerUpHorizontalPos;
	private float powerUpHorizontalCounter;
	private float magnetTime;
	private float magnetTimeTemp;
	private float bulletPuTime;
	private float bulletPuTimeTemp;
	
	private byte cheatsAvailable;
	private byte joyX = 1;
	private byte joyY = 1;
	
	private GameObject missionObject;
	private GameObject coinObject;
	
	private int ileZaznaczone;
	
	/// <summary>
	/// Sized in Start to StaticScript.missions.Length; coinX holds four flags.
	/// </summary>
	private bool[] missionX;
	
	private bool[] coinX;
	
	private Vector2 cornerCoinPosition;
	
	private byte missionCheckStep;
	
	private bool puCheat;
	private bool doubleJumpCheat;
	
	private byte menuStep;
	private GameObject odliczanieGUI;
	private bool menuJoy;
	
	private GameObject blockCheck;
	private bool impossibruCheck;
	private bool levels50check;
	
	private bool finishedNormal;
	private bool finishedRage;
	
	private byte rateItStep;
	private float rateItTimer;
	
	private GameObject tint;
	private GameObject okno;
	private GameObject yes;
	private GameObject later;
	private GameObject forget;
	
	private GameObject caleOkno;
	private GameObject buyExtraCoins;
	
	/// <summary>
	/// Screen width over an 800-pixel reference, used to scale bar widths.
	/// </summary>
	private float aspectMulti;
	
	/// <summary>
	/// Parsed from the scene name in Start; world 0 becomes 10.
	/// </summary>
	int levelWorld;
	int levelStage;
	int levelCode;

	
	private AudioSource gameMusic;
	
	private byte postTextTransition;
	private bool restartInProgress;
	
	
	void Start()
	{ 
		levelComplete.guiText.fontSize = Screen.width/10;
		levelComplete.GetComponent<guiTextShadow>().updateShadow(4, 0, null);
		
		
		// The countdown texture has zero scale, so its pixelInset alone sets its size on screen.
		odliczanieGUI = new GameObject();
		odliczanieGUI.AddComponent<GUITexture>();		  
		odliczanieGUI.transform.position = new Vector3(0.5f, 0.6f, 0);
		odliczanieGUI.transform.localScale = new Vector3(0, 0, 1);
		
		
		levelTimerGUI.guiText.fontSize = (int)(Screen.width/14.5f);
		levelTimerGUISetne.guiText.fontSize = (int) (Screen.width/14.5f);
		levelTimerGUI.guiText.color = new Color(1, 1, 0, 1);
		levelTimerGUISetne.guiText.color = new Color(1, 1, 0, 1);
		// Splits recordTime into whole seconds and hundredths, e.g. 5.5 shows "5:" and "50".
		levelTimerGUI.guiText.text = (int) recordTime + ":";
		levelTimerGUISetne.guiText.text = "" + ((int)((recordTime * 1)%1 * 100)).ToString("00");
		levelTimerGUI.GetComponent<guiTextShadow>().updateShadow(0, 0, null);
		levelTimerGUISetne.GetComponent<guiTextShadow>().updateShadow(0, 0, null);
		
		
		// Each shadow is a copy of its bar, parented to it and tinted black at one-eighth alpha,
		// placed two reference pixels right of and below the bar. Like the bars, it starts at zero
		// width until Update sizes it.
		bulletBarChShadow = Instantiate(bulletBarCh, new Vector3(0,0,-.1f), Quaternion.identity) as GameObject;
		bulletBarChShadow.transform.parent = bulletBarCh.transform;
		
		bulletBarChShadow.guiTexture.color = new Color(0, 0, 0, .125f);
		bulletBarChShadow.guiTexture.pixelInset = new Rect(Screen.width * 696 / 800, Screen.height * 472 / 480, 0, Screen.height * 6 / 480);
		
		bulletBarPuShadow = Instantiate(bulletBarPu, new Vector3(0,0,-.1f), Quaternion.identity) as GameObject;
		bulletBarPuShadow.transform.parent = bulletBarPu.transform;
		
		bulletBarPuShadow.guiTexture.color = new Color(0, 0, 0, .125f);
		bulletBarPuShadow.guiTexture.pixelInset = new Rect(Screen.width * 696 / 800, Screen.height * 414 / 480, 0, Screen.height * 6 / 480);
		
		
		mySound.loadClips();
		PlayerPrefs.SetInt("levelsStarted", PlayerPrefs.GetInt("levelsStarted") + 1);
		
		GameObject musicObject = GameObject.Find("_muzyka");
		if(musicObject) 
		{gameMusic = musicObject.GetComponent<AudioSource>(); gameMusic.volume = StaticScript.musicVol;}
		
		StaticScript.getVolumes();
		
		StaticScript.levelExitStage = 0;
		
		aspectMulti = Screen.width/800f;


		// The per-level summaries and achievement flags are zeroed so each load starts fresh;
		// checkAchievements reads the three flags and worldCoinSum.
		StaticScript.concreteSummary = 0;
		StaticScript.jumpSummary = 0;
		StaticScript.sandSummary = 0;

		loadingGUI = GameObject.Find("loadingGUI");
		
		//powtarzalność wartości przy ponownym wczytaniu poziomu
		if(PlayerPrefs.GetInt("finishedNormal") == 1) {finishedNormal = true;}
		if(PlayerPrefs.GetInt("finishedRage") == 1) {finishedRage = true;}
		
		StaticScript.rocketsColidedAchiv = false;
		StaticScript.speedLimitAchiv = false;
		StaticScript.terminalVelocityAchiv = false;

			StaticScript.worldCoinSum = 0;



		buttonConfig.readButtons();

		StaticScript.kurtynaActive = true;
		StaticScript.startCheck();
		// Parked at the top-right corner at 1 by 1 pixel until placed again; coinCounterUpdate
		// sets cornerCoinNumber.
		coinInTheCorner.guiTexture.pixelInset = new Rect(Screen.width, Screen.height, 1, 1);
		cornerCoinNumber.guiTexture.pixelInset = new Rect(Screen.width, Screen.height, 1, 1);
		
		
		// checkAchievements indexes missionX up to 21, so StaticScript.missions needs at least 22
		// entries.
		missionX = new bool[StaticScript.missions.Length];
		coinX = new bool[4];
		
		
		string levelString = Application.loadedLevelName; 

		// The last three characters give one world digit and two stage digits: a name ending "305"
		// is world 3 stage 5, and one ending "021" is world 0, turned into 10, stage 21. int.Parse
		// accepts the leading space, but a non-digit there throws FormatException.
		levelWorld = int.Parse (" " + levelString[levelString.Length - 3]);
		levelStage = int.Parse (" " + levelString[levelString.Length - 2] + levelString[levelString.Length - 1]);
		if(levelWorld == 0){levelWorld = 10;}
			// Worlds 2–5 and 7–10 share cutscenes 2–5. If the cutscene's flag is not 1 it is
			// loaded, and the current scene name is kept in cutsceneBackScene either way. Start
			// carries on after LoadLevel returns.
			switch(levelWorld)
			{
			case 2:
			case 7:
				if(PlayerPrefs.GetInt("cutscene2") != 1){Application.LoadLevel("cutscene2");}
				StaticScript.cutsceneBackScene = Application.loadedLevelName;
				break;
			case 3:
			case 8:
				if(PlayerPrefs.GetInt("cutscene3") != 1){Application.LoadLevel("cutscene3");}
				StaticScript.cutsceneBackScene = Application.loadedLevelName;
				break;
			case 4:
			case 9:
				if(PlayerPrefs.GetInt("cutscene4") != 1){Application.LoadLevel("cutscene4");}
				StaticScript.cutsceneBackScene = Application.loadedLevelName;
				break;
			case 5:
			case 10:
				if(PlayerPrefs.GetInt("cutscene5") != 1){Application.LoadLevel("cutscene5");}
				StaticScript.cutsceneBackScene = Application.loadedLevelName;
				break;
			}
			
		levelCode = StaticScript.getLevelCode(levelWorld, levelStage);
		
		// The stored world is folded into 1 to 5, e.g. world 8 is saved as 3.
		if(levelWorld <= 5){ObscuredPrefs.SetInt("actualWorld", levelWorld);}
		else {ObscuredPrefs.SetInt("actualWorld", levelWorld-5);}
		
		// These are integer divisions: an 800-pixel-wide screen gives icons of 61 and a gap of 1,
		// and widths under 800 give a gap of 0.
		iconScale = (Screen.width)/13;
		iconGap = (Screen.width)/800; 
		inventoryStart = (Screen.width)/2.1f - (iconCount * iconScale)/2 - (iconCount-1) * iconGap;
		
		// The three coin icons sit side by side along the top-left edge, each iconScale square and
		// iconGap apart.
		coin1GUI.guiTexture.pixelInset = new Rect(iconGap, Screen.height - iconGap - iconScale, iconScale, iconScale);
		coin2GUI.guiTexture.pixelInset = new Rect(2*iconGap + iconScale, Screen.height - iconGap - iconScale, iconScale, iconScale);
		coin3GUI.guiTexture.pixelInset = new Rect(3*iconGap + 2*iconScale, Screen.height - iconGap - iconScale, iconScale, iconScale);

		
		// The alphaColor values are the coin colours at half alpha; the Old copies keep the full
		// colours.
		alphaColorSilver = coin1GUI.guiTexture.color;
		alphaColorSilverOld = coin1GUI.guiTexture.color;
		alphaColorSilver.a = 0.5f;
		alphaColorGold = coin3GUI.guiTexture.color;
		alphaColorGoldOld = coin3GUI.guiTexture.color;
		alphaColorGold.a = 0.5f;
		
		// Layout uses an 800 by 480 reference scaled with integer math, e.g. on a 1600-pixel-wide
		// screen x is 1600 × 686 / 800 = 1372.
		pauseButton.guiTexture.pixelInset = new Rect(Screen.width * 686 / 800, Screen.height * 395 / 480, Screen.width * 130 / 800, Screen.height * 100 / 480);
		
		// PlayerPrefs.GetFloat returns 0 for keys never saved, which gives a zero-size pad.
		float padX = PlayerPrefs.GetFloat("padX");
		float padY = PlayerPrefs.GetFloat("padY");
		float padW = PlayerPrefs.GetFloat("padW");
		float padH = PlayerPrefs.GetFloat("padH");
		
		
		
		pad.guiTexture.pixelInset = new Rect(padX, padY, padW, padH);
		// The stored alpha is divided by 200, e.g. 100 gives 0.5.
		pad.guiTexture.color = new Color(pad.guiTexture.color.r, 
										pad.guiTexture.color.g, 
										pad.guiTexture.color.b, 
										(PlayerPrefs.GetInt("padAlpha") / 200f));
		
		mainCounterColor = new Color(1,1,1,1);
		mainCounterRecordColor = new Color(1,0,0,1);
		
		// Starts two screen widths to the right, off screen.
		powerUpHorizontalPos = Screen.width * 2;
		
		
		// Uses the same key pattern as the loop below with i = 9. When it is set, bullet time
		// starts on and the record colour is purple.
		if(ObscuredPrefs.GetBool(9 + "ch" + 12 + "ch" + 23))
		{bulletTimeActive = true;
		mainCounterRecordColor = new Color(.73f,0,1,1);}
		
		
		// For each shop index 4 to 14, the stored value must be a multiple of
		// StaticScript.randGlobal, otherwise StaticScript.error gets "134" plus the index. A
		// quotient of 17 + i adds the index to cheatID, e.g. index 4 needs 21 × randGlobal.
		// checkAmount counts the set flags keyed i, i+3, i+14, e.g. "4ch7ch18". A randGlobal of 0
		// makes % throw DivideByZeroException.
		int myRand = StaticScript.randGlobal;
		byte checkAmount = 0;

		for(int i = 4; i <= 14; i++)
		{
			if(ObscuredPrefs.GetBool(i + "ch" + (i + 3) + "ch" + (i + 14)))
			{checkAmount++;}
			
			
			int buyStatus = ObscuredPrefs.GetInt(StaticScript.shopItems[i]);
			if(buyStatus % myRand == 0)
			{
				if(buyStatus/myRand == 17 + i)
				{
					cheatID[cheatsAvailable] = i;
					cheatsAvailable++;
				}
			}
			else {StaticScript.error("134" + i);}
				
		}
		
		
		
		// Item 16's value gets the same multiple test. A quotient of 68 with more than two flags
		// set clears all eleven flags.
		if(ObscuredPrefs.GetInt(StaticScript.shopItems[16]) % myRand != 0)
		{StaticScript.error("183");}
		

		if(ObscuredPrefs.GetInt(StaticScript.shopItems[16])/myRand - 16 == 52 && checkAmount > 2)
		{
			for(int i = 4; i <= 14; i++)
			{ObscuredPrefs.SetBool(i + "ch" + (i + 3) + "ch" + (i + 14), false);}
		}
		
		
		// The i = 5 flag turns on the extra jump message.
		if(ObscuredPrefs.GetBool(5 + "ch" + 8 + "ch" + 19))
		{extraJumpMsg(true);}
		
			
		// Item 17's quotient minus 17 decides puCheat: 17 sets it, 52 clears it, and anything else
		// calls StaticScript.error and leaves it at its default false.
		int checkBool = ObscuredPrefs.GetInt(StaticScript.shopItems[17])/myRand - 17;
		if(checkBool == 17){puCheat = true;}
		else if(checkBool == 52){puCheat = false;}
		else {StaticScript.error("185");}
		
		// Read from the i = 6 flag of the same key pattern.
		if(ObscuredPrefs.GetBool(6 + "ch" + 9 + "ch" + 20)) 
		{ doubleJumpCheat = true; } 
		else 
		{ doubleJumpCheat = false; }


		

		// The bars start with zero width; Update gives them length.
		bulletBarCh.guiTexture.pixelInset = new Rect(Screen.width * 694 / 800, Screen.height * 474 / 480, 0, Screen.height * 6 / 480);
		bulletBarPu.guiTexture.pixelInset = new Rect(Screen.width * 694 / 800, Screen.height * 416 / 480, 0, Screen.height * 6 / 480);
		
		lokowanie("rozruch", false);
		
		
		// Moved to x = Screen.width, just off the right edge, keeping its y, and sized from the
		// 480-pixel reference height.
		pausePowerUpsBox.guiTexture.pixelInset = new Rect(Screen.width, 
			pausePowerUpsBox.guiTexture.pixelInset.y, 
			Screen.height * 300 / 480, 
			Screen.height * 350 / 480);
	}
	
	
	void Update()
	{
		// Only one branch runs each frame, in this priority. The last branch, with the timers and
		// pause input, is skipped entirely while any of the other three is active.
		if(postScreen)
		{postLevel();}
		else if(levelFinished)
		{finishLevel();}
		else if(restartInProgress)
		{kurtyna(0);}
		
		else
		{
			// Pause and restart input below is ignored while the countdown label is showing.
			if(odliczanieDoStartuGUI.guiText.enabled){odliczanieStartu();}
			
			if(movementGranted)
			{
				// Time.timeSinceLevelLoad follows Time.timeScale, so bullet time also slows the
				// level clock. setne holds the hundredths, e.g. 12.347 gives 34.
				levelTime = Time.timeSinceLevelLoad - StaticScript.levelStartDelay;
				setne = (int)((Time.timeSinceLevelLoad - StaticScript.levelStartDelay)%1 * 100);
				// The text freezes when stopTimer is set or the time scale is at or below 0.1,
				// while levelTime keeps updating.
				if(!stopTimer && Time.timeScale > 0.1f)
				{
					levelTimerGUI.guiText.text = (int)(Time.timeSinceLevelLoad - StaticScript.levelStartDelay) + ":";
					levelTimerGUISetne.guiText.text = "" + ((setne).ToString("00"));
					levelTimerGUI.GetComponent<guiTextShadow>().updateShadow(0, 0, null);
					levelTimerGUISetne.GetComponent<guiTextShadow>().updateShadow(0, 0, null);
				}
				if(levelTime < recordTime)
				{
					{if(!bulletBarCh.guiTexture.enabled)
					{bulletBarChShadow.guiTexture.enabled = true;
					bulletBarCh.guiTexture.enabled = true;
					bulletBarCh.guiTexture.color = mainCounterRecordColor;}}
					
					levelTimerGUI.guiText.color = mainCounterRecordColor;
					levelTimerGUISetne.guiText.color = mainCounterRecordColor;
					
					// The bar's width is −91 × (1 − levelTime/recordTime) reference pixels. For
					// example, half of a 5.5 s record on an 800-wide screen gives −45.5, shrinking
					// to 0 at the record.
					float counterScale = levelTime/recordTime;
					
					bulletBarCh.guiTexture.pixelInset = new Rect(bulletBarCh.guiTexture.pixelInset.x, 
					bulletBarCh.guiTexture.pixelInset.y,
					-91f * (1- counterScale) * aspectMulti,
					bulletBarCh.guiTexture.pixelInset.height);
					
					bulletBarChShadow.guiTexture.pixelInset = new Rect(bulletBarChShadow.guiTexture.pixelInset.x, 
					bulletBarChShadow.guiTexture.pixelInset.y,
					-91f * (1- counterScale) * aspectMulti,
					bulletBarChShadow.guiTexture.pixelInset.height);
				}
				else
				{
					{if(bulletBarCh.guiTexture.enabled)
					{bulletBarCh.guiTexture.enabled = false;
					bulletBarChShadow.guiTexture.enabled = false;}}

					// Once the record has passed, the bar and its shadow are hidden and the timer
					// uses the normal colour.
					levelTimerGUI.guiText.color = mainCounterColor;
					levelTimerGUISetne.guiText.color = mainCounterColor;
				}
			}
			
			if(bulletBarPu.guiTexture.enabled)
			{
				// bulletPuTime works as an end time: the bar scales with |now − bulletPuTime| /
				// bulletPuTimeTemp, e.g. 2 s left of 5 gives 0.4 of barEnd. Once now passes it,
				// the bar closes and the colours and time scale are reset.
				float counterScale = Mathf.Abs((Time.timeSinceLevelLoad - bulletPuTime)/bulletPuTimeTemp);
				bulletBarPu.guiTexture.pixelInset = new Rect(bulletBarPu.guiTexture.pixelInset.x, 
					bulletBarPu.guiTexture.pixelInset.y,
					barEnd * counterScale,
					bulletBarPu.guiTexture.pixelInset.height);
				
				bulletBarPuShadow.guiTexture.pixelInset = new Rect(bulletBarPuShadow.guiTexture.pixelInset.x, 
					bulletBarPuShadow.guiTexture.pixelInset.y,
					barEnd * counterScale,
					bulletBarPuShadow.guiTexture.pixelInset.height);
				
				
				if(Time.timeSinceLevelLoad - bulletPuTime > 0)
				{
				bulletBarPu.guiTexture.enabled = false;
				bulletBarPuShadow.guiTexture.enabled = false;
				mainCounterColor = new Color(1,1,1,1);
				mainCounterRecordColor = new Color(1,0,0,1);
				Time.timeScale = 1;
				}
			}
			
			if(magnetGUI.guiTexture.enabled)
			{
				float counterScale = Mathf.Abs((Time.timeSinceLevelLoad - magnetTime)/magnetTimeTemp);

				// counterScale from 0 to 1 picks magnetBar frames 0 to 20 through × 20.99, e.g.
				// 0.5 gives frame 10, so magnetBar needs 21 textures. When the time passes
				// magnetTime, magnetMsg(false) is called.
				magnetGUI.guiTexture.texture = magnetBar[(int)(counterScale * 20.99f)];
				
				
				if(Time.timeSinceLevelLoad - magnetTime > 0)
				{magnetMsg(false);}
			}

			// bulletTime runs while either mode is on, but not during pause or before movement is
			// granted.
			if(bulletTimeActive || bulletBarPu.guiTexture.enabled)
			{
				if(!pauseScreen && movementGranted)
				{bulletTime();}
			}
			

			if(pauseScreen) {pauseLevel();} 

			if(!odliczanieDoStartuGUI.guiText.enabled)
			{
				// Escape and the configured cancel button behave alike. They open the pause screen
				// when it is not open, the timer runs and time is not slowed to 0.2 or below.
				// Otherwise they start leaving it once pauseScreenComplete is set and no exit is
				// under way. pauseTimer uses realtimeSinceStartup, which Time.timeScale does not
				// affect.
				if(Input.GetKeyDown(KeyCode.Escape) &&  pauseStep == 0)
				{
					if(!pauseScreen && !stopTimer && Time.timeScale > 0.2f)
					{
					pauseScreen = true;
					pauseTimer = Time.realtimeSinceStartup;
					pauseButton.guiTexture.texture = buttons[8];
					}
					else if(!pauseScreenExit && pauseScreenComplete)
					{
						pauseScreenExit = true;
						pauseTimer = Time.realtimeSinceStartup;
						pauseButton.guiTexture.texture = buttons[6];
					}
				}
				else if(Input.GetKeyDown(buttonConfig.bCancel) && pauseStep == 0)
				{
					if(!pauseScreen && !stopTimer && Time.timeScale > 0.2f)
					{
					// The cancel path also sets joyX to 2.
					joyX = 2;
					pauseScreen = true;
					pauseTimer = Time.realtimeSinceStartup;
					pauseButton.guiTexture.texture = buttons[8];
					}
					else if(!pauseScreenExit && pauseScreenComplete)
					{
						pauseScreenExit = true;
						pauseTimer = Time.realtimeSinceStartup;
						pauseButton.guiTexture.texture = buttons[6];
					}
				}
				else if(Input.GetKeyDown(buttonConfig.bRestart) && pauseStep != 25)
				{

					// Restart works at any pauseStep except 25. It stops player movement,
					// collisions and gravity before starting the kurtyna transition with the
					// current time.
					StaticScript.sumJumpsBlocks();
					playerScript.grantMovingPermission(false);
					player.collider2D.enabled = false;
					player.rigidbody2D.gravityScale = 0;
					kurtyna(Time.timeSinceLevelLoad);
				}


				// A touch counts as on the pause button when it is right of and above the button's
				// inset origin; the region has no far edge. Touching shows a pressed texture, and
				// lifting the finger toggles pause in the same way as the keys.
				for(int i=0; i <  Input.touchCount; i++)
				{
					if(Input.GetTouch(i).position.x > pauseButton.guiTexture.pixelInset.x)
					{
						if(Input.GetTouch(i).position.y > pauseButton.guiTexture.pixelInset.y)
						{
							if(!pauseScreen && !stopTimer)
							{
							pauseButton.guiTexture.texture = buttons[7];
							}
							else if(!pauseScreenExit && pauseScreenComplete)
							{
								pauseButton.guiTexture.texture = buttons[9];
							}
						}
					}
					if(Input.GetTouch(i).phase == TouchPhase.Ended)
					{
						if(Input.GetTouch(i).position.x > pauseButton.guiTexture.pixelInset.x)
						{
							if(Input.GetTouch(i).position.y > pauseButton.guiTexture.pixelInset.y)
							{
								if(!pauseScreen && !stopTimer && Time.timeScale > 0.2f)
								{
								pauseScreen = true;
								pauseTimer = Time.realtimeSinceStartup;
								pauseButton.guiTexture.texture = buttons[8];
								}
								else if(!pauseScreenExit && pauseScreenComplete)
								{
									pauseScreenExit = true;
									pauseTimer = Time.realtimeSinceStartup;
									pauseButton.guiTexture.texture = buttons[6];
								}
							}
						}
					}
				
			
				}
			}
		}
		
	}

	/// <summary>
	/// While the level is under the record and the timer runs, the stop colour is purple with
	/// bullet time on and red otherwise. Passing the record turns bulletTimeActive off for the rest
	/// of the load. colorPu is blue while the power-up bar shows.
	/// </summary>
	private void bulletTime()
	{
		Color colorStop = new Color(1,1,1,1);
		Color colorPu = new Color(1,1,1,1);
		
		float counterScale = levelTime/recordTime;
		
		if(levelTime <= recordTime && !stopTimer)
		{
			if(bulletTimeActive)
			{colorStop = new Color(.73f, 0, 1, 1);}
			else
			{colorStop = new Color(1, 0, 0, 1);}
		}
		else if(levelTime > recordTime)
		{bulletTimeActive = false;}
		
		if(bulletBarPu.guiTexture.enabled)
		{colorPu = new Color(.21f, .64f, 1, 1);}
		
			// PingPong of four times real time makes t sweep from 0 to 1 and back every half
			// second. The record colour therefore pulses between the two colours, while the normal
			// colour pulses only during the power-up.
			float t = Mathf.PingPong(Time.realtimeSinceStartup * 4.0F, 1.0F);
		
			mainCounterRecordColor = Color.Lerp(colorStop, colorPu, t);
			
			// The power-up holds the time scale at bulletTimeValue. Otherwise it rises from 0.5 to
			// 1 by levelTime/recordTime, e.g. 2.75 of 5.5 gives 0.75, and Mathf.Lerp clamps it to
			// 1 past the record.
			if(bulletBarPu.guiTexture.enabled)
			{
			mainCounterColor = Color.Lerp(colorStop, colorPu, t);
			Time.timeScale = bulletTimeValue;}
			else
			{Time.timeScale = Mathf.Lerp(bulletTimeValue, 1, counterScale);}
		
	}
	
	
}
