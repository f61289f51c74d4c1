/*
 * Main-menu controller: it holds the inspector references and per-screen state shared by the whole
 * partial class, plus Start and Update. Start loads sounds, volumes and button settings. It then
 * builds 21 level tiles as children of levelOkienka, each a window, coin badge, clock badge and
 * number. It sizes GUI elements from the current resolution, parks many of them off screen, and
 * picks the first screen from StaticScript.levelExit. Update calls the screen method that matches
 * menuType each frame. Screen methods such as levelSelectFromLevel change menuType, menuStep and
 * menuTime themselves, and those three fields drive the menu from one screen to the next.
 */
using UnityEngine;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class mainMenuScript : MonoBehaviour {

	/// <summary>
	/// Set when more than five worlds are unlocked; doubles the stat totals and enables button1's
	/// normal/challenge textures.
	/// </summary>
	public bool chellengeMode;
 
	/// <summary>
	/// Indexed by fixed positions across screens, such as 48 for the current dot, 49 for a locked
	/// tile and 52 for an empty badge.
	/// </summary>
	public Texture[]buttons;
	public Texture2D shareBanner;
	public TextAsset helpText;
	
	/// <summary>
	/// Used from index 1 to 5 for chapters; index 0 is only repositioned.
	/// </summary>
	public GameObject[]worldOkienko;
	public GameObject[]dot;
	
	/// <summary>
	/// Allocated with 22 slots in Start; index 0 stays empty and 1 to 21 are the level tiles.
	/// </summary>
	GameObject[]levelOkienko;
	GameObject[]levelOkienkoCoin;
	GameObject[]levelOkienkoClock;
	GameObject[]levelOkienkoNumber;
	
	public GameObject loadingGUI;
	public GameObject button1;
	public GameObject button2;
	public GameObject buttonFacebook;
	public GameObject buttonTwitter;
	public GameObject buttonMute;
	public GameObject buttonPlay;
	public GameObject titleScreen;
	public GameObject menuBG;
	public GameObject circleTransition;
	public GameObject transitionWhite1;
	public GameObject transitionWhite2;
	public GameObject transitionWhite3;
	public GameObject transitionWhite4;
	public GameObject infoBox;
	public GameObject infoBoxHelp;
	public GameObject infoBoxCredits;
	public GameObject infoBoxShop;
	public GameObject infoBoxAchivs;
	public GameObject label;
	public GameObject optionsCamera;
	public GameObject optionsControls;
	public GameObject optionsInstant;
	public GameObject optionsJoypad;
	public GameObject optionsMusic;
	public GameObject optionsSound;
	public GameObject optionsTouch;	
	public GameObject nob1;
	public GameObject nob2;
	public GameObject suwakActive1;
	public GameObject suwakActive2;
	public GameObject suwakIdle1;
	public GameObject suwakIdle2;	
	public GameObject dPad;
	public GameObject positionBox;
	public GameObject positionText;
	public GameObject scaleBox;
	public GameObject scaleText;
	public GameObject suwakText;
	public GameObject exitBox;
	public GameObject exitYes;
	public GameObject exitNo;
	public GameObject exitTint;	
	public GameObject instantBox1;
	public GameObject instantBox2;
	public GameObject instantBoxSmall;
	public GameObject instantText1;
	public GameObject instantText2;
	public GameObject instantTextSmall;
	public GameObject cameraScaleBars;
	public GameObject cameraScaleText;
	public GameObject cameraScaleTip;		
	public GameObject coinSilver;
	public GameObject cornerNumber;
	public GameObject coinCounter;
	public GameObject statsBox;
	public GameObject statsBoxBar;
	public GameObject worldStats;
	public GameObject chapterLabel;
	public GameObject chapterNumbers;
	public GameObject chapterProcent;
	public GameObject gameLabel;
	public GameObject gameNumbers;
	public GameObject gameProcent;
	public GameObject levelOkienka;
	public GameObject okienkoRef;
	public GameObject okienkoEmptyRef;
	public GameObject okienkoNumber;
	public GameObject menuBGoverlay;
	public GameObject textBar;
	public GameObject achievementsGroup;
	public GameObject shopButtonsGroup;	
	public GameObject BuyConfirmNo;
	public GameObject BuyConfirmYes;
	public GameObject BuyConfirmTint;
	public GameObject BuyConfirmText;
	
	public GameObject joyCancel;
	public GameObject joyExtraJump;
	public GameObject joyHelmet;
	public GameObject joyJump;
	public GameObject joyLeft;
	public GameObject joyMagnet;
	public GameObject joyRestart;
	public GameObject joySloMo;
	public GameObject joyUp;
	public GameObject joyDivider;
	public GameObject joyDividerShadow;
	public GameObject yellowInstance;

	/// <summary>
	/// Sub-step inside the current screen; 0 means that screen's setup has not run yet.
	/// </summary>
	private byte menuStep;
	/// <summary>
	/// Time.time when the current step began, used to measure transition progress.
	/// </summary>
	private float menuTime;
	private float timer;
	/// <summary>
	/// The key Update switches on; starts on "main" unless Start chooses another screen.
	/// </summary>
	private string menuType = "main";
	
	private float musicVolume;
	private float soundVolume;
	private float suwakSize;

	private int movingTouchId = 99;	
	private float tempTransparency;
	private float tempPadX;
	private float tempPadY;
	private float tempPadW;
	private float tempPadH;
	public moveSimple playerMove;
	private float tipAlpha;
	private bool tipShow;

	/// <summary>
	/// Progress values are kept as ObscuredInt, matching the ObscuredPrefs values they are read
	/// from.
	/// </summary>
	private ObscuredInt coinTempValue;
	private ObscuredInt worldsUnlocked;
	private ObscuredInt levelUnlocked;
	private ObscuredInt actualWorld;

	private float backPosition;
	private float backPositionRef;

	/// <summary>
	/// Always 1 to 5; challenge worlds are addressed as worldSelected + 5.
	/// </summary>
	private int worldSelected;
	private int levelSelected;
	private ObscuredInt shopSelected;
	private ObscuredInt buyCoinsButton;

	/// <summary>
	/// True when the level screen shows challenge levels, which come from levelExit above 5.
	/// </summary>
	private bool chellangeScreen;
	private byte joyX;
	private byte joyY;
	private bool menuJoy;
	private AudioSource gameMusic;
	private static Dictionary <string,int> oh = new Dictionary < string,int  >();
	private GameObject temporary ;
	private GameObject temporary1 ;
	private GameObject temporary2 ;
	private GameObject temporary3 ;
	private byte transactionReturn ;

	void Start () {
		// Clips, volumes and button settings load first, so later screens, including
		// levelSelectFromLevel, can use mySound clips and StaticScript.musicVol.
		mySound.loadClips();
		StaticScript.getVolumes ();
		
		loadingGUI = GameObject.Find("loadingGUI");
		
		buttonConfig.readButtons();

		// Size 22 lets levels be indexed 1 to 21 directly.
		levelOkienko = new GameObject[22];
		levelOkienkoCoin = new GameObject[22];
		levelOkienkoClock = new GameObject[22];
		levelOkienkoNumber = new GameObject[22];
		
		// Tile templates are 12/80 of the width by 12/48 of the height, centred on their position.
		okienkoRef.guiTexture.pixelInset = new Rect(-Screen.width*6/80,
		                                            -Screen.height*6/48,
		                                            Screen.width*12/80,
		                                            Screen.height*12/48);
		
		okienkoEmptyRef.guiTexture.pixelInset = new Rect(-Screen.width*6/80,
		                                                 -Screen.height*6/48,
		                                                 Screen.width*12/80,
		                                            	Screen.height*12/48);
		
		
		// Three rows of seven tiles. The value named x goes into the vertical slot of the Vector3,
		// so level 9 sits at 0.22 across and 0.62 up. Badges share the window's position, a little
		// further forward in z.
		for(int i=1; i<=21; i++){
			float x = 0;
			float y = 0;
			if(i>=1 && i<=7){
				x = 0.85f;
				y = 0.08f+(i-1)*0.14f;
			}else if(i>=8 && i<=14){
				x = 0.62f;
				y = 0.08f+(i-8)*0.14f;
			}else{
				x = 0.39f;
				y = 0.08f+(i-15)*0.14f;
			}
			
			levelOkienko[i] = Instantiate(okienkoRef,new Vector3(y, x, 0), Quaternion.identity) as GameObject;
			levelOkienkoCoin[i] = Instantiate(okienkoEmptyRef,new Vector3(y, x, 0.06f), Quaternion.identity) as GameObject;
			levelOkienkoClock[i] = Instantiate(okienkoEmptyRef,new Vector3(y, x, 0.06f), Quaternion.identity) as GameObject;
			levelOkienkoNumber[i] = Instantiate(okienkoNumber,new Vector3(y, x, 0.05f), Quaternion.identity) as GameObject;
			
			levelOkienko[i].transform.parent = levelOkienka.transform;
			levelOkienkoCoin[i].transform.parent = levelOkienka.transform;
			levelOkienkoClock[i].transform.parent = levelOkienka.transform;
			levelOkienkoNumber[i].transform.parent = levelOkienka.transform;
			
			levelOkienko[i].name = "_okienko"+i;
			levelOkienkoCoin[i].name = "_okienkoCoin"+i;
			levelOkienkoClock[i].name = "_okienkoClock"+i;
			levelOkienkoNumber[i].name = "_okienkoNumber"+i;
			
			levelOkienkoNumber[i].guiText.text = ""+i;
			// Number text size follows height: 44 at 480 px tall.
			levelOkienkoNumber[i].guiText.pixelOffset = new Vector2(-Screen.width*2/800, 0);
			levelOkienkoNumber[i].guiText.fontSize = Screen.height*44/480;
		}
		
		// Each dot is a square 5/80 of the screen width, centred on its position.
		dot[1].guiTexture.pixelInset = new Rect(-Screen.width*25/800, -Screen.width*25/800, Screen.width*5/80, Screen.width*5/80);
		dot[2].guiTexture.pixelInset = new Rect(-Screen.width*25/800, -Screen.width*25/800, Screen.width*5/80, Screen.width*5/80);
		dot[3].guiTexture.pixelInset = new Rect(-Screen.width*25/800, -Screen.width*25/800, Screen.width*5/80, Screen.width*5/80);
		dot[4].guiTexture.pixelInset = new Rect(-Screen.width*25/800, -Screen.width*25/800, Screen.width*5/80, Screen.width*5/80);
		dot[5].guiTexture.pixelInset = new Rect(-Screen.width*25/800, -Screen.width*25/800, Screen.width*5/80, Screen.width*5/80);

		

		musicVolume = PlayerPrefs.GetInt("musicVolume");
		soundVolume = PlayerPrefs.GetInt("soundVolume");
		// Slider travel runs between 215/800 and 685/800 of the width, 470 px on an 800 px screen.
		suwakSize = Screen.width*685/800 - Screen.width*215/800;
		
		cameraScaleBars.guiTexture.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
		
		// The title image is square at full width, so its bottom edge moves with the aspect ratio.
		titleScreen.guiTexture.pixelInset = new Rect(0, Screen.height - Screen.width + Screen.height*35/480, Screen.width, Screen.width);
		
		menuBG.guiTexture.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
		menuBGoverlay.guiTexture.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
		
		infoBox.guiTexture.pixelInset = new Rect(-Screen.height*35/48, 0, Screen.height*35/48, Screen.height*35/48);
		// A y of -1000 or -999 keeps these elements below the screen until a screen method moves
		// them.
		button1.guiTexture.pixelInset = new Rect(0,-1000 ,Screen.width*15/80,Screen.width*15/80 );
		button2.guiTexture.pixelInset = new Rect(0,-1000 ,Screen.width*15/80,Screen.width*15/80 );
		buttonFacebook.guiTexture.pixelInset = new Rect(0,-1000 ,Screen.height*10/48,Screen.height*10/48);
		buttonTwitter.guiTexture.pixelInset = new Rect(0,-1000 ,Screen.height*10/48,Screen.height*10/48 );
		buttonMute.guiTexture.pixelInset = new Rect(0,-1000, Screen.width*15/80, Screen.width/8);
		buttonPlay.guiTexture.pixelInset = new Rect(0,-1000,Screen.width*45/80, Screen.height*25/48);

		textBar.guiTexture.pixelInset = new Rect(
			-Screen.width/2,
			-Screen.height*7/48,
			Screen.width,
			Screen.height*14/48);


		optionsMusic.guiTexture.pixelInset = new Rect(0,-999,Screen.width*6/8,Screen.height/6);
		optionsSound.guiTexture.pixelInset = new Rect(0,-999,Screen.width*6/8,Screen.height/6);
		optionsControls.guiTexture.pixelInset = new Rect(0,-999,Screen.width*6/8,Screen.height/6);
		optionsCamera.guiTexture.pixelInset = new Rect(0,-999,Screen.width*6/8,Screen.height/6);
		optionsInstant.guiTexture.pixelInset = new Rect(0,-999,Screen.width*6/8,Screen.height/6);
		
		suwakIdle1.guiTexture.pixelInset = new Rect(0, -999,Screen.width*55/80,Screen.height*9/48);
		suwakIdle2.guiTexture.pixelInset = new Rect(0, -999,Screen.width*55/80,Screen.height*9/48);
		suwakActive1.guiTexture.pixelInset = new Rect(0, -999,Screen.width*55/80,Screen.height*9/48);
		suwakActive2.guiTexture.pixelInset = new Rect(0, -999,Screen.width*55/80,Screen.height*9/48);
		
		nob1.guiTexture.pixelInset = new Rect(0, -999,Screen.height*9/48,Screen.height*9/48);
		nob2.guiTexture.pixelInset = new Rect(0, -999,Screen.height*9/48,Screen.height*9/48);

		BuyConfirmNo.guiTexture.pixelInset = new Rect(0, 0,Screen.width,Screen.height);
		BuyConfirmYes.guiTexture.pixelInset = new Rect(0, 0,Screen.width,Screen.height);
		BuyConfirmTint.guiTexture.pixelInset = new Rect(0, 0,Screen.width,Screen.height);

		label.guiTexture.pixelInset = new Rect(0,Screen.height*38/48,Screen.width,Screen.height*10/48);

		// A stored mute value of 0 shows buttons[10]; any other value shows buttons[11].
		if(PlayerPrefs.GetInt("mute") == 0){
			buttonMute.guiTexture.texture = buttons[10];
		}else{
			buttonMute.guiTexture.texture = buttons[11];
		}
		// levelExit 77 and 78 both go straight to the shop at step 99 and expect the "_muzyka"
		// object to exist already.
		if(StaticScript.levelExit == 77){
			GameObject gameMusicObject = GameObject.Find("_muzyka");
			gameMusic = gameMusicObject.GetComponent<AudioSource>();
			gameMusic.volume = StaticScript.musicVol;
			menuType = "shop";
			menuStep = 99;
			menuTime = Time.time;
			menuBG.guiTexture.color = new Color(0.5f,0.5f,0.5f,0.5f);
		}else if(StaticScript.levelExit == 78){
			GameObject gameMusicObject = GameObject.Find("_muzyka");
			gameMusic = gameMusicObject.GetComponent<AudioSource>();
			gameMusic.volume = StaticScript.musicVol;
			menuType = "shop";
			menuStep = 99;
			menuTime = Time.time;
			menuBG.guiTexture.color = new Color(0.5f,0.5f,0.5f,0.5f);
		}
		else if(StaticScript.levelExit>0){
			menuType = "levelSelectFromLevel";
		}
	}
	
	void Update(){
		// An unmatched menuType calls nothing, leaving the menu idle.
		switch(menuType){
		
		case "main":
			mainScreen();
			break;
			
		case "settings":
			settingsScreen();
			break;
			
		case "touch":
			touchControlsScreen();
			break;
			
		case "joy":
			joyControlsScreen();
			break;
			
		case "instantStart":
			instantStartScreen();
			break;
			
		case "cameraScale":
			cameraScaleScreen();
			break;
			
		case "worldSelect":
			worldScreen();
			break;
			
		case "levelSelect":
			levelScreen();
			break;
			
		case "achievements":
			achievementsScreen();
			break;
		
		case "shop":
			shopScreen();
			break;
		
		case "credits":
			creditsScreen();
			break;
		
		case "help":
			helpScreen();
			break;

		case "levelSelectFromLevel":
			levelSelectFromLevel();
			break;


		
		}
	}
}
