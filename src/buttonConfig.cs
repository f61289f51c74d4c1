/*
 * Holds the game's button and axis bindings in static fields, captures new ones from live joystick
 * input, and stores them through PlayerPrefs. Each binding is addressed by an action name string
 * ("Action", "Cancel", "Restart", "ExtraJump", "Magnet", "Helmet", "SloMo"). The same set of names
 * is switched on in getButtonName, clearButton and setButton, so adding an action means extending
 * each switch as well as saveButtons and readButtons. setButton and setAxis read Input for the
 * current frame and report success with a bool, so they are called again on later frames until one
 * returns true. Each successful change is written to PlayerPrefs at once, and readButtons restores
 * what was written.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class buttonConfig : MonoBehaviour
{
	/// <summary>
	/// Being static, these bindings are shared by every instance of the component and usable
	/// without one. bTemp is scratch space used by both getButtonName and setButton, so after
	/// either call it holds that call's leftover value.
	/// </summary>
	public static KeyCode bTemp, bUp, bDown, bLeft, bRight, bAction, bCancel, bRestart, bExtraJumpPU, bMagnetPU, bHelmetPU, bSloMoPU;
	
	/// <summary>
	/// Input axis names picked by setAxis, always of the form "Axis N" with N from 1 to 12 when set
	/// there; as static strings they are null until setAxis or readButtons assigns them.
	/// </summary>
	public static string VAxis, HAxis;

	static Dictionary<string, int> od;
	static Dictionary<string, int> oe;
	static Dictionary<string, int> of;
	static Dictionary<string, int> og;

	// Use this for initialization
	void Start()
	{
	}
	
	// Update is called once per frame
	void Update()
	{
	}

	/// <summary>
	/// Turns an action name into a short label for its bound button. It first copies the action's
	/// KeyCode into bTemp, then maps that code to text.
	/// </summary>
	public static string getButtonName(string name)
	{	
		// Reset to KeyCode.None first, so an unknown action name yields "None" rather than
		// whatever an earlier call left in bTemp.
		bTemp = 0;
		switch (name)
		{
			case "Action": 
				bTemp = bAction; 
				break;
			case "Cancel": 
				bTemp = bCancel; 
				break;
			case "Restart": 
				bTemp = bRestart; 
				break;
			case "ExtraJump": 
				bTemp = bExtraJumpPU; 
				break;
			case "Magnet": 
				bTemp = bMagnetPU; 
				break;
			case "Helmet": 
				bTemp = bHelmetPU; 
				break;
			case "SloMo": 
				bTemp = bSloMoPU; 
				break;
		}
		// Groups the generic code and the four per-joystick codes for the same button index under
		// one label. For example, Joystick2Button5 and JoystickButton5 both show as "Joy 5", so
		// the label does not say which joystick was bound.
		switch (bTemp)
		{
			case KeyCode.JoystickButton0:
			case KeyCode.Joystick1Button0:
			case KeyCode.Joystick2Button0:
			case KeyCode.Joystick3Button0:
			case KeyCode.Joystick4Button0: 
				return "Joy 0";

			case KeyCode.JoystickButton1:
			case KeyCode.Joystick1Button1:
			case KeyCode.Joystick2Button1:
			case KeyCode.Joystick3Button1:
			case KeyCode.Joystick4Button1: 
				return "Joy 1";

			case KeyCode.JoystickButton2:
			case KeyCode.Joystick1Button2:
			case KeyCode.Joystick2Button2:
			case KeyCode.Joystick3Button2:
			case KeyCode.Joystick4Button2: 
				return "Joy 2";

			case KeyCode.JoystickButton3:
			case KeyCode.Joystick1Button3:
			case KeyCode.Joystick2Button3:
			case KeyCode.Joystick3Button3:
			case KeyCode.Joystick4Button3: 
				return "Joy 3";

			case KeyCode.JoystickButton4:
			case KeyCode.Joystick1Button4:
			case KeyCode.Joystick2Button4:
			case KeyCode.Joystick3Button4:
			case KeyCode.Joystick4Button4: 
				return "Joy 4";

			case KeyCode.JoystickButton5:
			case KeyCode.Joystick1Button5:
			case KeyCode.Joystick2Button5:
			case KeyCode.Joystick3Button5:
			case KeyCode.Joystick4Button5: 
				return "Joy 5";

			case KeyCode.JoystickButton6:
			case KeyCode.Joystick1Button6:
			case KeyCode.Joystick2Button6:
			case KeyCode.Joystick3Button6:
			case KeyCode.Joystick4Button6: 
				return "Joy 6";

			case KeyCode.JoystickButton7:
			case KeyCode.Joystick1Button7:
			case KeyCode.Joystick2Button7:
			case KeyCode.Joystick3Button7:
			case KeyCode.Joystick4Button7: 
				return "Joy 7";

			case KeyCode.JoystickButton8:
			case KeyCode.Joystick1Button8:
			case KeyCode.Joystick2Button8:
			case KeyCode.Joystick3Button8:
			case KeyCode.Joystick4Button8: 
				return "Joy 8";

			case KeyCode.JoystickButton9:
			case KeyCode.Joystick1Button9:
			case KeyCode.Joystick2Button9:
			case KeyCode.Joystick3Button9:
			case KeyCode.Joystick4Button9: 
				return "Joy 9";

			case KeyCode.JoystickButton10:
			case KeyCode.Joystick1Button10:
			case KeyCode.Joystick2Button10:
			case KeyCode.Joystick3Button10:
			case KeyCode.Joystick4Button10: 
				return "Joy 10";

			case KeyCode.JoystickButton11:
			case KeyCode.Joystick1Button11:
			case KeyCode.Joystick2Button11:
			case KeyCode.Joystick3Button11:
			case KeyCode.Joystick4Button11: 
				return "Joy 11";

			case KeyCode.JoystickButton12:
			case KeyCode.Joystick1Button12:
			case KeyCode.Joystick2Button12:
			case KeyCode.Joystick3Button12:
			case KeyCode.Joystick4Button12: 
				return "Joy 12";

			case KeyCode.JoystickButton13:
			case KeyCode.Joystick1Button13:
			case KeyCode.Joystick2Button13:
			case KeyCode.Joystick3Button13:
			case KeyCode.Joystick4Button13: 
				return "Joy 13";

			case KeyCode.JoystickButton14:
			case KeyCode.Joystick1Button14:
			case KeyCode.Joystick2Button14:
			case KeyCode.Joystick3Button14:
			case KeyCode.Joystick4Button14: 
				return "Joy 14";

			case KeyCode.JoystickButton15:
			case KeyCode.Joystick1Button15:
			case KeyCode.Joystick2Button15:
			case KeyCode.Joystick3Button15:
			case KeyCode.Joystick4Button15: 
				return "Joy 15";

			case KeyCode.JoystickButton16:
			case KeyCode.Joystick1Button16:
			case KeyCode.Joystick2Button16:
			case KeyCode.Joystick3Button16:
			case KeyCode.Joystick4Button16: 
				return "Joy 16";

			case KeyCode.JoystickButton17:
			case KeyCode.Joystick1Button17:
			case KeyCode.Joystick2Button17:
			case KeyCode.Joystick3Button17:
			case KeyCode.Joystick4Button17: 
				return "Joy 17";

			case KeyCode.JoystickButton18:
			case KeyCode.Joystick1Button18:
			case KeyCode.Joystick2Button18:
			case KeyCode.Joystick3Button18:
			case KeyCode.Joystick4Button18: 
				return "Joy 18";

			case KeyCode.JoystickButton19:
			case KeyCode.Joystick1Button19:
			case KeyCode.Joystick2Button19:
			case KeyCode.Joystick3Button19:
			case KeyCode.Joystick4Button19: 
				return "Joy 19";
			// Reached for KeyCode.None, for any keyboard key and for any other code, so each of
			// these shows as "None".
			default:
				return "None";
		}
	}

	/// <summary>
	/// Unbinds one action by setting it to 0, which is KeyCode.None, and then stores the result. An
	/// unknown name changes nothing, but saving still runs.
	/// </summary>
	public static void clearButton(string name)
	{
		switch (name)
		{
			case "Action": 
				bAction = 0; 
				break;
			case "Cancel": 
				bCancel = 0; 
				break;
			case "Restart": 
				bRestart = 0; 
				break;
			case "ExtraJump": 
				bExtraJumpPU = 0; 
				break;
			case "Magnet": 
				bMagnetPU = 0; 
				break;
			case "Helmet": 
				bHelmetPU = 0; 
				break;
			case "SloMo":
				bSloMoPU = 0; 
				break;
		}
		// Writes every binding, not only the one just cleared, and both axis names too.
		saveButtons ();
	}
	
	/// <summary>
	/// Binds the joystick button pressed on this frame to the named action and stores it.
	/// Input.GetKeyDown is true only on the frame a button goes down, so this returns false on
	/// frames without a press and has to be called again on each later frame until it returns true.
	/// </summary>
	public static bool setButton(string name)
	{
		// Cleared so that, with no press found below, bTemp is KeyCode.None and the check after
		// the chain returns false.
		bTemp = 0;
		// Buttons are tested in a fixed order: the generic JoystickButton0 to 19 first, then
		// joysticks 1 to 4, each from button 0 to 19. The first match wins, so a press that
		// matches both a generic and a numbered code is stored as the generic one.
		if (Input.GetKeyDown(KeyCode.JoystickButton0) == true)
			bTemp = KeyCode.JoystickButton0;
		else
		if (Input.GetKeyDown(KeyCode.JoystickButton1) == true)
			bTemp = KeyCode.JoystickButton1;
		else
		if (Input.GetKeyDown(KeyCode.JoystickButton2) == true)
			bTemp = KeyCode.JoystickButton2;
		else
		if (Input.GetKeyDown(KeyCode.JoystickButton3) == true)
			bTemp = KeyCode.JoystickButton3;
		else
		if (Input.GetKeyDown(KeyCode.JoystickButton4) == true)
			bTemp = KeyCode.JoystickButton4;
		else
		if (Input.GetKeyDown(KeyCode.JoystickButton5) == true)
			bTemp = KeyCode.JoystickButton5;
		else
		if (Input.GetKeyDown(KeyCode.JoystickButton6) == true)
			bTemp = KeyCode.JoystickButton6;
		else
		if (Input.GetKeyDown(KeyCode.JoystickButton7) == true)
			bTemp = KeyCode.JoystickButton7;
		else
		if (Input.GetKeyDown(KeyCode.JoystickButton8) == true)
			bTemp = KeyCode.JoystickButton8;
		else
		if (Input.GetKeyDown(KeyCode.JoystickButton9) == true)
			bTemp = KeyCode.JoystickButton9;
		else
		if (Input.GetKeyDown(KeyCode.JoystickButton10) == true)
			bTemp = KeyCode.JoystickButton10;
		else
		if (Input.GetKeyDown(KeyCode.JoystickButton11) == true)
			bTemp = KeyCode.JoystickButton11;
		else
		if (Input.GetKeyDown(KeyCode.JoystickButton12) == true)
			bTemp = KeyCode.JoystickButton12;
		else
		if (Input.GetKeyDown(KeyCode.JoystickButton13) == true)
			bTemp = KeyCode.JoystickButton13;
		else
		if (Input.GetKeyDown(KeyCode.JoystickButton14) == true)
			bTemp = KeyCode.JoystickButton14;
		else
		if (Input.GetKeyDown(KeyCode.JoystickButton15) == true)
			bTemp = KeyCode.JoystickButton15;
		else
		if (Input.GetKeyDown(KeyCode.JoystickButton16) == true)
			bTemp = KeyCode.JoystickButton16;
		else
		if (Input.GetKeyDown(KeyCode.JoystickButton17) == true)
			bTemp = KeyCode.JoystickButton17;
		else
		if (Input.GetKeyDown(KeyCode.JoystickButton18) == true)
			bTemp = KeyCode.JoystickButton18;
		else
		if (Input.GetKeyDown(KeyCode.JoystickButton19) == true)
			bTemp = KeyCode.JoystickButton19;
		else
		if (Input.GetKeyDown(KeyCode.Joystick1Button0) == true)
			bTemp = KeyCode.Joystick1Button0;
		else
		if (Input.GetKeyDown(KeyCode.Joystick1Button1) == true)
			bTemp = KeyCode.Joystick1Button1;
		else
		if (Input.GetKeyDown(KeyCode.Joystick1Button2) == true)
			bTemp = KeyCode.Joystick1Button2;
		else
		if (Input.GetKeyDown(KeyCode.Joystick1Button3) == true)
			bTemp = KeyCode.Joystick1Button3;
		else
		if (Input.GetKeyDown(KeyCode.Joystick1Button4) == true)
			bTemp = KeyCode.Joystick1Button4;
		else
		if (Input.GetKeyDown(KeyCode.Joystick1Button5) == true)
			bTemp = KeyCode.Joystick1Button5;
		else
		if (Input.GetKeyDown(KeyCode.Joystick1Button6) == true)
			bTemp = KeyCode.Joystick1Button6;
		else
		if (Input.GetKeyDown(KeyCode.Joystick1Button7) == true)
			bTemp = KeyCode.Joystick1Button7;
		else
		if (Input.GetKeyDown(KeyCode.Joystick1Button8) == true)
			bTemp = KeyCode.Joystick1Button8;
		else
		if (Input.GetKeyDown(KeyCode.Joystick1Button9) == true)
			bTemp = KeyCode.Joystick1Button9;
		else
		if (Input.GetKeyDown(KeyCode.Joystick1Button10) == true)
			bTemp = KeyCode.Joystick1Button10;
		else
		if (Input.GetKeyDown(KeyCode.Joystick1Button11) == true)
			bTemp = KeyCode.Joystick1Button11;
		else
		if (Input.GetKeyDown(KeyCode.Joystick1Button12) == true)
			bTemp = KeyCode.Joystick1Button12;
		else
		if (Input.GetKeyDown(KeyCode.Joystick1Button13) == true)
			bTemp = KeyCode.Joystick1Button13;
		else
		if (Input.GetKeyDown(KeyCode.Joystick1Button14) == true)
			bTemp = KeyCode.Joystick1Button14;
		else
		if (Input.GetKeyDown(KeyCode.Joystick1Button15) == true)
			bTemp = KeyCode.Joystick1Button15;
		else
		if (Input.GetKeyDown(KeyCode.Joystick1Button16) == true)
			bTemp = KeyCode.Joystick1Button16;
		else
		if (Input.GetKeyDown(KeyCode.Joystick1Button17) == true)
			bTemp = KeyCode.Joystick1Button17;
		else
		if (Input.GetKeyDown(KeyCode.Joystick1Button18) == true)
			bTemp = KeyCode.Joystick1Button18;
		else
		if (Input.GetKeyDown(KeyCode.Joystick1Button19) == true)
			bTemp = KeyCode.Joystick1Button19;
		else
		if (Input.GetKeyDown(KeyCode.Joystick2Button0) == true)
			bTemp = KeyCode.Joystick2Button0;
		else
		if (Input.GetKeyDown(KeyCode.Joystick2Button1) == true)
			bTemp = KeyCode.Joystick2Button1;
		else
		if (Input.GetKeyDown(KeyCode.Joystick2Button2) == true)
			bTemp = KeyCode.Joystick2Button2;
		else
		if (Input.GetKeyDown(KeyCode.Joystick2Button3) == true)
			bTemp = KeyCode.Joystick2Button3;
		else
		if (Input.GetKeyDown(KeyCode.Joystick2Button4) == true)
			bTemp = KeyCode.Joystick2Button4;
		else
		if (Input.GetKeyDown(KeyCode.Joystick2Button5) == true)
			bTemp = KeyCode.Joystick2Button5;
		else
		if (Input.GetKeyDown(KeyCode.Joystick2Button6) == true)
			bTemp = KeyCode.Joystick2Button6;
		else
		if (Input.GetKeyDown(KeyCode.Joystick2Button7) == true)
			bTemp = KeyCode.Joystick2Button7;
		else
		if (Input.GetKeyDown(KeyCode.Joystick2Button8) == true)
			bTemp = KeyCode.Joystick2Button8;
		else
		if (Input.GetKeyDown(KeyCode.Joystick2Button9) == true)
			bTemp = KeyCode.Joystick2Button9;
		else
		if (Input.GetKeyDown(KeyCode.Joystick2Button10) == true)
			bTemp = KeyCode.Joystick2Button10;
		else
		if (Input.GetKeyDown(KeyCode.Joystick2Button11) == true)
			bTemp = KeyCode.Joystick2Button11;
		else
		if (Input.GetKeyDown(KeyCode.Joystick2Button12) == true)
			bTemp = KeyCode.Joystick2Button12;
		else
		if (Input.GetKeyDown(KeyCode.Joystick2Button13) == true)
			bTemp = KeyCode.Joystick2Button13;
		else
		if (Input.GetKeyDown(KeyCode.Joystick2Button14) == true)
			bTemp = KeyCode.Joystick2Button14;
		else
		if (Input.GetKeyDown(KeyCode.Joystick2Button15) == true)
			bTemp = KeyCode.Joystick2Button15;
		else
		if (Input.GetKeyDown(KeyCode.Joystick2Button16) == true)
			bTemp = KeyCode.Joystick2Button16;
		else
		if (Input.GetKeyDown(KeyCode.Joystick2Button17) == true)
			bTemp = KeyCode.Joystick2Button17;
		else
		if (Input.GetKeyDown(KeyCode.Joystick2Button18) == true)
			bTemp = KeyCode.Joystick2Button18;
		else
		if (Input.GetKeyDown(KeyCode.Joystick2Button19) == true)
			bTemp = KeyCode.Joystick2Button19;
		else
		if (Input.GetKeyDown(KeyCode.Joystick3Button0) == true)
			bTemp = KeyCode.Joystick3Button0;
		else
		if (Input.GetKeyDown(KeyCode.Joystick3Button1) == true)
			bTemp = KeyCode.Joystick3Button1;
		else
		if (Input.GetKeyDown(KeyCode.Joystick3Button2) == true)
			bTemp = KeyCode.Joystick3Button2;
		else
		if (Input.GetKeyDown(KeyCode.Joystick3Button3) == true)
			bTemp = KeyCode.Joystick3Button3;
		else
		if (Input.GetKeyDown(KeyCode.Joystick3Button4) == true)
			bTemp = KeyCode.Joystick3Button4;
		else
		if (Input.GetKeyDown(KeyCode.Joystick3Button5) == true)
			bTemp = KeyCode.Joystick3Button5;
		else
		if (Input.GetKeyDown(KeyCode.Joystick3Button6) == true)
			bTemp = KeyCode.Joystick3Button6;
		else
		if (Input.GetKeyDown(KeyCode.Joystick3Button7) == true)
			bTemp = KeyCode.Joystick3Button7;
		else
		if (Input.GetKeyDown(KeyCode.Joystick3Button8) == true)
			bTemp = KeyCode.Joystick3Button8;
		else
		if (Input.GetKeyDown(KeyCode.Joystick3Button9) == true)
			bTemp = KeyCode.Joystick3Button9;
		else
		if (Input.GetKeyDown(KeyCode.Joystick3Button10) == true)
			bTemp = KeyCode.Joystick3Button10;
		else
		if (Input.GetKeyDown(KeyCode.Joystick3Button11) == true)
			bTemp = KeyCode.Joystick3Button11;
		else
		if (Input.GetKeyDown(KeyCode.Joystick3Button12) == true)
			bTemp = KeyCode.Joystick3Button12;
		else
		if (Input.GetKeyDown(KeyCode.Joystick3Button13) == true)
			bTemp = KeyCode.Joystick3Button13;
		else
		if (Input.GetKeyDown(KeyCode.Joystick3Button14) == true)
			bTemp = KeyCode.Joystick3Button14;
		else
		if (Input.GetKeyDown(KeyCode.Joystick3Button15) == true)
			bTemp = KeyCode.Joystick3Button15;
		else
		if (Input.GetKeyDown(KeyCode.Joystick3Button16) == true)
			bTemp = KeyCode.Joystick3Button16;
		else
		if (Input.GetKeyDown(KeyCode.Joystick3Button17) == true)
			bTemp = KeyCode.Joystick3Button17;
		else
		if (Input.GetKeyDown(KeyCode.Joystick3Button18) == true)
			bTemp = KeyCode.Joystick3Button18;
		else
		if (Input.GetKeyDown(KeyCode.Joystick3Button19) == true)
			bTemp = KeyCode.Joystick3Button19;
		else
		if (Input.GetKeyDown(KeyCode.Joystick4Button0) == true)
			bTemp = KeyCode.Joystick4Button0;
		else
		if (Input.GetKeyDown(KeyCode.Joystick4Button1) == true)
			bTemp = KeyCode.Joystick4Button1;
		else
		if (Input.GetKeyDown(KeyCode.Joystick4Button2) == true)
			bTemp = KeyCode.Joystick4Button2;
		else
		if (Input.GetKeyDown(KeyCode.Joystick4Button3) == true)
			bTemp = KeyCode.Joystick4Button3;
		else
		if (Input.GetKeyDown(KeyCode.Joystick4Button4) == true)
			bTemp = KeyCode.Joystick4Button4;
		else
		if (Input.GetKeyDown(KeyCode.Joystick4Button5) == true)
			bTemp = KeyCode.Joystick4Button5;
		else
		if (Input.GetKeyDown(KeyCode.Joystick4Button6) == true)
			bTemp = KeyCode.Joystick4Button6;
		else
		if (Input.GetKeyDown(KeyCode.Joystick4Button7) == true)
			bTemp = KeyCode.Joystick4Button7;
		else
		if (Input.GetKeyDown(KeyCode.Joystick4Button8) == true)
			bTemp = KeyCode.Joystick4Button8;
		else
		if (Input.GetKeyDown(KeyCode.Joystick4Button9) == true)
			bTemp = KeyCode.Joystick4Button9;
		else
		if (Input.GetKeyDown(KeyCode.Joystick4Button10) == true)
			bTemp = KeyCode.Joystick4Button10;
		else
		if (Input.GetKeyDown(KeyCode.Joystick4Button11) == true)
			bTemp = KeyCode.Joystick4Button11;
		else
		if (Input.GetKeyDown(KeyCode.Joystick4Button12) == true)
			bTemp = KeyCode.Joystick4Button12;
		else
		if (Input.GetKeyDown(KeyCode.Joystick4Button13) == true)
			bTemp = KeyCode.Joystick4Button13;
		else
		if (Input.GetKeyDown(KeyCode.Joystick4Button14) == true)
			bTemp = KeyCode.Joystick4Button14;
		else
		if (Input.GetKeyDown(KeyCode.Joystick4Button15) == true)
			bTemp = KeyCode.Joystick4Button15;
		else
		if (Input.GetKeyDown(KeyCode.Joystick4Button16) == true)
			bTemp = KeyCode.Joystick4Button16;
		else
		if (Input.GetKeyDown(KeyCode.Joystick4Button17) == true)
			bTemp = KeyCode.Joystick4Button17;
		else
		if (Input.GetKeyDown(KeyCode.Joystick4Button18) == true)
			bTemp = KeyCode.Joystick4Button18;
		else
		if (Input.GetKeyDown(KeyCode.Joystick4Button19) == true)
			bTemp = KeyCode.Joystick4Button19;
		
		// No button went down this frame, so no binding changes and nothing is saved.
		if (bTemp == KeyCode.None) { return false; }
		// A name matching no case assigns nothing, yet the method still saves and returns true.
		switch(name)
		{
			case "Action":
				bAction = bTemp; break;
			case "Cancel":
				bCancel = bTemp; break;
			case "Restart":
				bRestart = bTemp; break;
			case "ExtraJump":
				bExtraJumpPU = bTemp; break;
			case "Magnet":
				bMagnetPU = bTemp; break;
			case "Helmet":
				bHelmetPU = bTemp; break;
			case "SloMo":
				bSloMoPU = bTemp; break;
		}
		// Stores the new binding together with all the others right away.
		saveButtons ();
		return true;
	}

	/// <summary>
	/// Each KeyCode is stored as its integer enum value under a fixed "key…" name, and both axis
	/// names are stored as strings. readButtons must use the same keys and cast back to KeyCode, or
	/// loaded bindings will not match.
	/// </summary>
	public static void saveButtons()
	{
		PlayerPrefs.SetInt ("keyAction", (int)bAction);
		PlayerPrefs.SetInt ("keyCancel", (int)bCancel);
		PlayerPrefs.SetInt ("keyRestart", (int)bRestart);
		PlayerPrefs.SetInt ("keyExtraJump", (int)bExtraJumpPU);
		PlayerPrefs.SetInt ("keyMagnet", (int)bMagnetPU);
		PlayerPrefs.SetInt ("keyHelmet", (int)bHelmetPU);
		PlayerPrefs.SetInt ("keySloMo", (int)bSloMoPU);
		PlayerPrefs.SetString ("HAxis", HAxis);
		PlayerPrefs.SetString ("VAxis", VAxis);
	}
	
	/// <summary>
	/// Reverses saveButtons. A key that was never written reads back as 0, which is KeyCode.None,
	/// so before any save every action is unbound and getButtonName shows "None".
	/// </summary>
	public static void readButtons()
	{
		bAction = (KeyCode)PlayerPrefs.GetInt ("keyAction");
		bCancel = (KeyCode)PlayerPrefs.GetInt ("keyCancel");
		bRestart = (KeyCode)PlayerPrefs.GetInt ("keyRestart");
		bExtraJumpPU = (KeyCode)PlayerPrefs.GetInt ("keyExtraJump");
		bMagnetPU = (KeyCode)PlayerPrefs.GetInt ("keyMagnet");
		bHelmetPU = (KeyCode)PlayerPrefs.GetInt ("keyHelmet");
		bSloMoPU = (KeyCode)PlayerPrefs.GetInt ("keySloMo");
		HAxis = PlayerPrefs.GetString ("HAxis");
		VAxis = PlayerPrefs.GetString ("VAxis");
	}
	
	/// <summary>
	/// Binds the first strongly deflected joystick axis to "Horizontal" or "Vertical". Like
	/// setButton, it reads this frame's input and returns false until an axis is pushed far enough,
	/// so it is called again on later frames.
	/// </summary>
	public static bool setAxis(string name)
	{
		// Axes are named "Axis 1" to "Axis 12", and each name has to exist in the project's input
		// settings, since Input.GetAxis throws for an axis name it does not know. The
		// lowest-numbered axis past the threshold wins.
		for (int a = 1; a <= 12; a++)
		{
			// Only a deflection beyond ±0.9 counts, in either direction, so a stick resting near
			// the centre is ignored. For example, a stick pushed fully left that reads -1.0 on
			// axis 3 gives "Axis 3".
			if (Input.GetAxis ("Axis " + a) > 0.9f || Input.GetAxis ("Axis " + a) < -0.9f) {
				// A name other than "Horizontal" or "Vertical" matches no case, so the loop goes
				// on and the method ends by returning false.
				switch (name){
					case "Horizontal":
						HAxis ="Axis " + a;
						// Only this axis entry is written here, unlike setButton, which saves
						// every binding.
						PlayerPrefs.SetString ("HAxis", HAxis);
						return true;
					case "Vertical":
						VAxis ="Axis " + a;
						PlayerPrefs.SetString ("VAxis", VAxis);
						return true;
				}
			}
		}

		// No axis passed the threshold on this frame, so both axis names stay as they were.
		return false;
	}
}
