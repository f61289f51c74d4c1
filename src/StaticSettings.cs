/*
 * Sets up the settings menu's layout once at start. It loads the stored music and sound volumes,
 * derives a track width from the screen width, and sizes each GUI texture in pixels relative to
 * the current resolution. Most widgets start far below the visible area, and the two buttons take
 * their first textures from the buttons array.
 */
using UnityEngine;

public partial class StaticSettings : MonoBehaviour 
{
	
	public Texture[] buttons;
	
	public GameObject button1;
	public GameObject button2;
	public GameObject menuBG;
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
	
	public GameObject instantBox1;
	public GameObject instantBox2;
	public GameObject instantBoxSmall;
	public GameObject instantText1;
	public GameObject instantText2;
	public GameObject instantTextSmall;
	
	public GameObject cameraScaleBars;
	public GameObject cameraScaleText;
	public GameObject cameraScaleTip;
	
	private GameObject joyCancel;
	private GameObject joyExtraJump;
	private GameObject joyHelmet;
	private GameObject joyJump;
	private GameObject joyLeft;
	private GameObject joyMagnet;
	private GameObject joyRestart;
	private GameObject joySloMo;
	private GameObject joyUp;
	private GameObject joyDivider;
	private GameObject joyDividerShadow;
	
	private string menuType="settings";
	
	private byte menuStep=0;
	private float menuTime=0f;
	private float timer=0;
	
	private float musicVolume;
	private float soundVolume;
	private float suwakSize;
	
	private float tempNobX;
	
	private float tempPadX;
	private float tempPadY;
	private float tempPadW;
	private float tempPadH;
	
	private float tipAlpha=0;
	private bool tipShow;
	
	private byte joyX=0;
	private byte joyY=0;
	
	private bool menuJoy=false;
	
	void Start () 
	{
		// PlayerPrefs.GetInt returns 0 for a key that was never saved, so both volumes start at
		// zero on a fresh install; the integer is kept in a float field.
		musicVolume=PlayerPrefs.GetInt("musicVolume");
		soundVolume=PlayerPrefs.GetInt("soundVolume");
	
		// Integer arithmetic on Screen.width truncates each term before the subtraction. For a
		// width of 1024, 701440/800 gives 876 and 220160/800 gives 275, so suwakSize is 601. At a
		// width of 800 it is exactly 470.
		suwakSize=(Screen.width*685)/800-(Screen.width*215)/800;
		
		// Both textures stretch over the whole screen, so they fit any resolution.
		cameraScaleBars.guiTexture.pixelInset = new Rect(0,0,Screen.width, Screen.height);
		menuBG.guiTexture.pixelInset = new Rect(0,0,Screen.width, Screen.height);
		
		// The buttons are square, with a side of 15/80 of the screen width (150 pixels at 800
		// wide). A y of -1000 keeps them out of view at first.
		button1.guiTexture.pixelInset = new Rect(0, -1000, (Screen.width*15)/80, (Screen.width*15)/80);
		button2.guiTexture.pixelInset = new Rect(0, -1000, (Screen.width*15)/80, (Screen.width*15)/80);
		
		optionsMusic.guiTexture.pixelInset = new Rect(0, -999, (Screen.width*6)/8, Screen.height/6);
		optionsSound.guiTexture.pixelInset = new Rect(0, -999, (Screen.width*6)/8, Screen.height/6);
		optionsControls.guiTexture.pixelInset = new Rect(0, -999, (Screen.width*6)/8, Screen.height/6);
		optionsCamera.guiTexture.pixelInset = new Rect(0, -999, (Screen.width*6)/8, Screen.height/6);
		optionsInstant.guiTexture.pixelInset = new Rect(0, -999, (Screen.width*6)/8, Screen.height/6);
		
		// These span 55/80 of the width and 9/48 of the height. The knobs below use that same 9/48
		// height for both sides, so they stay square and as tall as the track.
		suwakIdle1.guiTexture.pixelInset = new Rect(0, -999, (Screen.width*55)/80, (Screen.height*9)/48);
		suwakIdle2.guiTexture.pixelInset = new Rect(0, -999, (Screen.width*55)/80, (Screen.height*9)/48);
		suwakActive1.guiTexture.pixelInset = new Rect(0, -999, (Screen.width*55)/80, (Screen.height*9)/48);
		suwakActive2.guiTexture.pixelInset = new Rect(0, -999, (Screen.width*55)/80, (Screen.height*9)/48);
		
		nob1.guiTexture.pixelInset = new Rect(0, -999, (Screen.height*9)/48, (Screen.height*9)/48);
		nob2.guiTexture.pixelInset = new Rect(0, -999, (Screen.height*9)/48, (Screen.height*9)/48);
		
		// The label starts at 38/48 of the height and is 10/48 tall, so it ends exactly at the top
		// edge and spans the full width.
		label.guiTexture.pixelInset = new Rect(0, (Screen.height*38)/48, Screen.width, (Screen.height*10)/48);
		
		// The buttons array needs at least three entries, or reading element 2 throws. The two
		// buttons start with different textures.
		button1.guiTexture.texture=buttons[2];
		button2.guiTexture.texture=buttons[0];
	}
}
