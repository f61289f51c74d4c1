using UnityEngine;
using System.Collections.Generic;
using System;

public class buttonConfig : MonoBehaviour
{
	public static KeyCode bTemp, bUp, bDown, bLeft, bRight, bAction, bCancel, bRestart, bExtraJumpPU, bMagnetPU, bHelmetPU, bSloMoPU;
	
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

	public static string getButtonName(string name)
	{	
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
		switch (bTemp)
		{
			case (KeyCode)330:
			case (KeyCode)350:
			case (KeyCode)370:
			case (KeyCode)390:
			case (KeyCode)410: 
				return "Joy 0";

			case (KeyCode)331:
			case (KeyCode)351:
			case (KeyCode)371:
			case (KeyCode)391:
			case (KeyCode)411: 
				return "Joy 1";

			case (KeyCode)332:
			case (KeyCode)352:
			case (KeyCode)372:
			case (KeyCode)392:
			case (KeyCode)412: 
				return "Joy 2";

			case (KeyCode)333:
			case (KeyCode)353:
			case (KeyCode)373:
			case (KeyCode)393:
			case (KeyCode)413: 
				return "Joy 3";

			case (KeyCode)334:
			case (KeyCode)354:
			case (KeyCode)374:
			case (KeyCode)394:
			case (KeyCode)414: 
				return "Joy 4";

			case (KeyCode)335:
			case (KeyCode)355:
			case (KeyCode)375:
			case (KeyCode)395:
			case (KeyCode)415: 
				return "Joy 5";

			case (KeyCode)336:
			case (KeyCode)356:
			case (KeyCode)376:
			case (KeyCode)396:
			case (KeyCode)416: 
				return "Joy 6";

			case (KeyCode)337:
			case (KeyCode)357:
			case (KeyCode)377:
			case (KeyCode)397:
			case (KeyCode)417: 
				return "Joy 7";

			case (KeyCode)338:
			case (KeyCode)358:
			case (KeyCode)378:
			case (KeyCode)398:
			case (KeyCode)418: 
				return "Joy 8";

			case (KeyCode)339:
			case (KeyCode)359:
			case (KeyCode)379:
			case (KeyCode)399:
			case (KeyCode)419: 
				return "Joy 9";

			case (KeyCode)340:
			case (KeyCode)360:
			case (KeyCode)380:
			case (KeyCode)400:
			case (KeyCode)420: 
				return "Joy 10";

			case (KeyCode)341:
			case (KeyCode)361:
			case (KeyCode)381:
			case (KeyCode)401:
			case (KeyCode)421: 
				return "Joy 11";

			case (KeyCode)342:
			case (KeyCode)362:
			case (KeyCode)382:
			case (KeyCode)402:
			case (KeyCode)422: 
				return "Joy 12";

			case (KeyCode)343:
			case (KeyCode)363:
			case (KeyCode)383:
			case (KeyCode)403:
			case (KeyCode)423: 
				return "Joy 13";

			case (KeyCode)344:
			case (KeyCode)364:
			case (KeyCode)384:
			case (KeyCode)404:
			case (KeyCode)424: 
				return "Joy 14";

			case (KeyCode)345:
			case (KeyCode)365:
			case (KeyCode)385:
			case (KeyCode)405:
			case (KeyCode)425: 
				return "Joy 15";

			case (KeyCode)346:
			case (KeyCode)366:
			case (KeyCode)386:
			case (KeyCode)406:
			case (KeyCode)426: 
				return "Joy 16";

			case (KeyCode)347:
			case (KeyCode)367:
			case (KeyCode)387:
			case (KeyCode)407:
			case (KeyCode)427: 
				return "Joy 17";

			case (KeyCode)348:
			case (KeyCode)368:
			case (KeyCode)388:
			case (KeyCode)408:
			case (KeyCode)428: 
				return "Joy 18";

			case (KeyCode)349:
			case (KeyCode)369:
			case (KeyCode)389:
			case (KeyCode)409:
			case (KeyCode)429: 
				return "Joy 19";
			default:
				return "None";
		}
	}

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
		saveButtons ();
	}
	
	public static bool setButton(string name)
	{
		bTemp = 0;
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
		
		if (bTemp == (KeyCode)0) { return false; }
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
		saveButtons ();
		return true;
	}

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
	
	public static bool setAxis(string name)
	{
		for (int a = 1; a <= 12; a++)
		{
			if (Input.GetAxis ("Axis " + a) > 0.9f || Input.GetAxis ("Axis " + a) < -0.9f) {
				switch (name){
					case "Horizontal":
						HAxis ="Axis " + a;
						PlayerPrefs.SetString ("HAxis", HAxis);
						return true;
					case "Vertical":
						VAxis ="Axis " + a;
						PlayerPrefs.SetString ("VAxis", VAxis);
						return true;
				}
			}
		}

		return false;
	}
}
