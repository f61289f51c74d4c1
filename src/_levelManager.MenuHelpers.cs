/*
 * Menu and HUD helpers for the level manager. powerUpCounterUpdate spends one power-up and re-lays
 * out the pause-menu counters. resetCheats and updateCheats load and save option toggles through
 * ObscuredPrefs, and each checkbox's z position carries the on/off state between them. hidePause
 * toggles the in-game HUD, while ratePopUp and kurtynaOut are per-frame animation steps that the
 * caller keeps invoking until they return true. makeScreenShot fills screenShot, which
 * openFaceBookLevel and openTwitterLevel need before they post anything, and the menu* methods
 * play interface sounds through mySound at StaticScript volumes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic; 
using System;
using CodeStage.AntiCheat.ObscuredTypes;



public partial class _levelManager : MonoBehaviour {

	/// <summary>
	/// Spends one power-up of the given type ("jump", "magnet", "helmet" or "clock"), adds one to a
	/// PlayerPrefs stat counter and flashes the pause menu. Unless puCheat is set, it also keeps
	/// the on-screen counters and their layout in step with the new counts. Any other type string
	/// still spawns the flash but changes no count.
	/// </summary>
	void powerUpCounterUpdate(string type)
	{

		// Each call clones the scene object named "powerUpFlash". The switch below only moves the
		// clone to a type-specific z, so an unknown type leaves it at 3.0.
		GameObject pauseFlash = (GameObject)Instantiate(GameObject.Find("powerUpFlash"), new Vector3(0.5f, 0.5f, 3.0f), Quaternion.identity);
		pauseFlash.guiTexture.enabled = true;

		// The counts are read back from the displayed counter text, so int.Parse throws a
		// FormatException if any counter does not hold an integer.
		if(!puCheat)
		{

			powerUp1 = int.Parse(pausePowerUpsCounterJump.guiText.text);
			powerUp2 = int.Parse(pausePowerUpsCounterMagnet.guiText.text);
			powerUp3 = int.Parse(pausePowerUpsCounterHelmet.guiText.text);
			powerUp4 = int.Parse(pausePowerUpsCounterClock.guiText.text);

		}
				
		// The decrement runs even when puCheat is set. In that case the fields are neither
		// reloaded from the counters nor written back to them, so the display stays unchanged.
		switch(type)
		{
			case "jump":

				PlayerPrefs.SetInt("extraJumpUsed", PlayerPrefs.GetInt("extraJumpUsed") + 1);	// for stats

				pauseFlash.transform.position = new Vector3(0.5f, 0.5f, 3.4f);
					
				powerUp1 --;

				break;

			case "magnet":


				PlayerPrefs.SetInt("magnetUsed", PlayerPrefs.GetInt("magnetUsed") + 1);	// for stats

				pauseFlash.transform.position = new Vector3(0.5f, 0.5f, 3.3f);

				powerUp2 --;
				
				break;
						
			case "helmet":

				PlayerPrefs.SetInt("HelmetUsed", PlayerPrefs.GetInt("HelmetUsed") + 1);	// for stats

				pauseFlash.transform.position = new Vector3(0.5f, 0.5f, 3.1f);

				powerUp3 --;
				
				break;		
						
			case "clock":
				
				PlayerPrefs.SetInt("BulletTimeUsed", PlayerPrefs.GetInt("BulletTimeUsed") + 1);	// for stats

				pauseFlash.transform.position = new Vector3(0.5f, 0.5f, 3.2f);
					
				powerUp4 --;
				
				break;						
		}
		
		if(!puCheat)
		{

			pausePowerUpsCounterJump.guiText.text = "" + powerUp1;
			pausePowerUpsCounterMagnet.guiText.text = "" + powerUp2;
			pausePowerUpsCounterHelmet.guiText.text = "" + powerUp3;
			pausePowerUpsCounterClock.guiText.text = "" + powerUp4;
		
			// Only the counter that changed gets its shadow refreshed, after its text has been set
			// above.
			switch(type)
			{
				case "jump":
					pausePowerUpsCounterJump.transform.GetComponent<guiTextShadow>().updateShadow();
					break;
					
				case "magnet":
					pausePowerUpsCounterMagnet.transform.GetComponent<guiTextShadow>().updateShadow();
					break;
							
				case "helmet":
					pausePowerUpsCounterHelmet.transform.GetComponent<guiTextShadow>().updateShadow();
					break;		
							
				case "clock":
					pausePowerUpsCounterClock.transform.GetComponent<guiTextShadow>().updateShadow();
					break;						
			}

			// based on counter range update powerUp hoiz pos and make it also scale with screen 800x480
			powerUpHorizontalPos = Screen.width * 634 / 800;
			powerUpHorizontalCounter = 0.875f;

			// The digit count of the largest count picks one layout for the whole box.
			// Screen.width is an int, so the pixel offset is truncated: with a width of 1024 and a
			// count of 150, 1024 * 570 / 800 gives 729 and the counters sit at x 0.835.
			if(powerUp1 >= 1000 || powerUp2 >= 1000 || powerUp3 >= 1000 || powerUp4 >= 1000)
			{
				powerUpHorizontalPos = Screen.width * 540 / 800;
				powerUpHorizontalCounter = 0.815f;
			}
			else if(powerUp1 >= 100 || powerUp2 >= 100 || powerUp3 >= 100 || powerUp4 >= 100)
			{
				powerUpHorizontalPos = Screen.width * 570 / 800;
				powerUpHorizontalCounter = 0.835f;
			}
			else if(powerUp1 >= 10 || powerUp2 >= 10 || powerUp3 >= 10 || powerUp4 >= 10)
			{
				powerUpHorizontalPos = Screen.width * 610 / 800;
				powerUpHorizontalCounter = 0.860f;
			}
			else
			{
				powerUpHorizontalPos = Screen.width * 634 / 800;
				powerUpHorizontalCounter = 0.875f;
			}
		
			// Only the horizontal inset changes; y, width and height are copied from the current
			// inset.
			pausePowerUpsBox.guiTexture.pixelInset = new Rect(powerUpHorizontalPos, pausePowerUpsBox.guiTexture.pixelInset.y, pausePowerUpsBox.guiTexture.pixelInset.width, pausePowerUpsBox.guiTexture.pixelInset.height);
		
			// based on range nudge pause counter to the left
			if(powerUp1 > 0)
			{
				// Counters at zero keep their current x position; only positive counts are moved
				// to the column chosen above.
				pausePowerUpsCounterJump.transform.position = new Vector3(powerUpHorizontalCounter, pausePowerUpsCounterJump.transform.position.y, 1.0f);
			}
			
			if(powerUp2 > 0)
			{
				pausePowerUpsCounterMagnet.transform.position = new Vector3(powerUpHorizontalCounter, pausePowerUpsCounterMagnet.transform.position.y, 1.0f);
			}	
			
			if(powerUp3 > 0)
			{
				pausePowerUpsCounterHelmet.transform.position = new Vector3(powerUpHorizontalCounter, pausePowerUpsCounterHelmet.transform.position.y, 1.0f);
			}	

			if(powerUp4 > 0)
			{
				pausePowerUpsCounterClock.transform.position = new Vector3(powerUpHorizontalCounter, pausePowerUpsCounterClock.transform.position.y, 1.0f);
			}	
		}
	}

	/// <summary>
	/// Loads each option toggle from ObscuredPrefs, shows it and counts the enabled ones in
	/// ileZaznaczone. The loop ends at cheatsAvailable or at the first cheatID of 15 or more,
	/// whichever comes first.
	/// </summary>
	void resetCheats()
	{

		ileZaznaczone = 0;

		for(int i = 0; i < cheatsAvailable && cheatID[i] < 15; i++)
		{
			GameObject cheatCheck = GameObject.Find("cheatCheck" + cheatID[i]);
		
			// The key is built from the ID: cheatID 2 gives "2ch5ch16". updateCheats writes the
			// same key.
			if(ObscuredPrefs.GetBool(cheatID[i] + "ch" + (cheatID[i]+3) + "ch" + (cheatID[i]+14)) == true)
			{
				// The z position is set to 0.26 for on and 0.25 for off. updateCheats reads this
				// value back, so the z doubles as the toggle state and both methods must keep
				// these two exact numbers.
				cheatCheck.guiTexture.texture = cheatCheckON.guiTexture.texture;
				cheatCheck.transform.position = new Vector3(cheatCheck.transform.position.x, cheatCheck.transform.position.y, 0.26f);
				ileZaznaczone++;
			}
			else
			{
				cheatCheck.guiTexture.texture = cheatCheckOFF.guiTexture.texture;
				cheatCheck.transform.position = new Vector3(cheatCheck.transform.position.x, cheatCheck.transform.position.y, 0.25f);
			}
		}
	}

	/// <summary>
	/// Writes the toggle state shown by each checkbox back to ObscuredPrefs, over the same cheatID
	/// range as resetCheats. A checkbox whose z is neither 0.26 nor 0.25 is left unsaved, and a
	/// missing checkbox is skipped.
	/// </summary>
	void updateCheats()
	{
		for(int i = 0; i < cheatsAvailable && cheatID[i] < 15; i++)
		{
			GameObject cheatCheck = GameObject.Find("cheatCheck" + cheatID[i]);

			if(cheatCheck != null)
			{
			
				if(cheatCheck.transform.position.z == 0.26f)
				{
					ObscuredPrefs.SetBool(cheatID[i] + "ch" + (cheatID[i]+3) + "ch" + (cheatID[i]+14), true);
				}

				if(cheatCheck.transform.position.z == 0.25f)
				{
					ObscuredPrefs.SetBool(cheatID[i] + "ch" + (cheatID[i]+3) + "ch" + (cheatID[i]+14), false);
				}

			}
		}
	}

	public void lostHelmet()
	{
		// Clears the flag marking that the helmet came from a power-up.
		helmetFromPowerUp = false;
	}

	/// <summary>
	/// One frame of the closing circle transition. f is doubled, so the circle shrinks from 1.3
	/// times the screen width to nothing as the input goes from 0 to 0.5, and the method returns
	/// true only once the input passes 0.75. With an 800-pixel screen and an input of 0.25,
	/// circleSize is 520 and the circle inset is (-260, -260, 520, 520).
	/// </summary>
	public bool kurtynaOut(float f)
	{
		f*=2;

		float circleSize = Mathf.Lerp(Screen.width * 1.3f, 0.0f, f);
		circleTransition.guiTexture.pixelInset = new Rect(-circleSize/2.0f, -circleSize/2.0f, circleSize, circleSize);

		// transition
		transitionWhite1.guiTexture.pixelInset = new Rect(0.0f, -circleSize/2.0f, Screen.width, -Screen.height/2);
		// The four white rectangles follow the circle's edges on all four sides, so they move
		// inward together with it.
		transitionWhite2.guiTexture.pixelInset = new Rect(0.0f, circleSize/2.0f, Screen.width, Screen.height/2);
		
		transitionWhite3.guiTexture.pixelInset = new Rect(-circleSize/2.0f, 0.0f, -Screen.width/2, Screen.height);
		transitionWhite4.guiTexture.pixelInset = new Rect(circleSize/2.0f, 0.0f, Screen.width/2, Screen.height);

		if(f > 1.5f)
			return true;

		return false;
	}
	
	/// <summary>
	/// true hides the level HUD and the pause-menu elements, and false shows them again; both
	/// branches touch the same set of objects.
	/// </summary>
	public void hidePause(bool state)
	{
		
		if(state)
		{
			

			// hide all
			levelTimerGUI.guiText.enabled = false;
			levelTimerGUISetne.guiText.enabled = false;

			// The bullet bars are moved to y 100 rather than disabled, and the show branch puts
			// them back at the origin.
			bulletBarCh.transform.position = new Vector3(0.0f, 100.0f, 0.0f);
			bulletBarPu.transform.position = new Vector3(0.0f, 100.0f, 0.0f);

			coin1GUI.guiTexture.guiTexture.enabled = false;
			coin2GUI.guiTexture.guiTexture.enabled = false;
			coin3GUI.guiTexture.guiTexture.enabled = false;

			levelTitle.guiText.enabled = false;

			
			// hide only when pausr menu is closed
			pauseButton.guiTexture.guiTexture.enabled = false;
			
			menuButton.guiTexture.guiTexture.enabled = false;
			settingsButton.guiTexture.guiTexture.enabled = false;
			reloadButton.guiTexture.guiTexture.enabled = false;
			
			pauseTint.guiTexture.guiTexture.enabled = false;
			pauseMenuBars.guiTexture.guiTexture.enabled = false;
			
			pausePowerUpsBox.guiTexture.enabled = false;
			
			cheatBox.guiTexture.enabled = false;

			// hide when pause menu and settings is show
			powerUpsIconsClock.guiTexture.enabled = false;
			powerUpsIconsHelmet.guiTexture.enabled = false;
			powerUpsIconsJump.guiTexture.enabled = false;
			powerUpsIconsMagnet.guiTexture.enabled = false;
			
			// The counters are deactivated with SetActive rather than having their text disabled,
			// so the whole object and any children go inactive.
			pausePowerUpsCounterJump.SetActive(false);
			pausePowerUpsCounterMagnet.SetActive(false);
			pausePowerUpsCounterHelmet.SetActive(false);
			pausePowerUpsCounterClock.SetActive(false);
			
			cheatBoxGroup.SetActive(false);
		}
		else
		{
		// show all
			levelTimerGUI.guiText.enabled = true;
			levelTimerGUISetne.guiText.enabled = true;

			bulletBarCh.transform.position = new Vector3(0.0f, 0.0f, 0.0f);
			bulletBarPu.transform.position = new Vector3(0.0f, 0.0f, 0.0f);


			coin1GUI.guiTexture.guiTexture.enabled = true;
			coin2GUI.guiTexture.guiTexture.enabled = true;
			coin3GUI.guiTexture.guiTexture.enabled = true;
			
			levelTitle.guiText.enabled = true;
	
			
			// hide only when pausr menu is closed
			pauseButton.guiTexture.guiTexture.enabled = true;
			
			menuButton.guiTexture.guiTexture.enabled = true;
			settingsButton.guiTexture.guiTexture.enabled = true;
			reloadButton.guiTexture.guiTexture.enabled = true;
			
			pauseTint.guiTexture.guiTexture.enabled = true;
			pauseMenuBars.guiTexture.guiTexture.enabled = true;
			
			pausePowerUpsBox.guiTexture.enabled = true;
			
			cheatBox.guiTexture.enabled = true;
			
			// hide when pause menu and settings is show
			powerUpsIconsClock.guiTexture.enabled = true;
			powerUpsIconsHelmet.guiTexture.enabled = true;
			powerUpsIconsJump.guiTexture.enabled = true;
			powerUpsIconsMagnet.guiTexture.enabled = true;
			
			pausePowerUpsCounterJump.SetActive(true);
			pausePowerUpsCounterMagnet.SetActive(true);
			pausePowerUpsCounterHelmet.SetActive(true);
			pausePowerUpsCounterClock.SetActive(true);
			
			cheatBoxGroup.SetActive(true);
		}
	}

	public void settingsButtonIdle()
	{
		settingsButton.guiTexture.texture = buttons[10];
	}

	/// <summary>
	/// Coroutine that captures the current screen into screenShot for the sharing methods. It waits
	/// for the end of the frame so that ReadPixels copies a fully rendered frame.
	/// </summary>
	IEnumerator makeScreenShot()
	{

		yield return new WaitForEndOfFrame();
		// A new RGB24 texture without mipmaps is created on each call, and Apply uploads the
		// pixels read into it.
		screenShot = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
		screenShot.ReadPixels(new Rect(0.0f,0.0f,Screen.width, Screen.height), 0, 0);
		screenShot.Apply();
	}

	/// <summary>
	/// Rate prompt driven one step per call through rateItStep. It returns true only on the frame
	/// the closing animation ends; rateItStep is then back at 0, so a later call rebuilds the
	/// prompt.
	/// </summary>
	bool ratePopUp()
	{
		switch(rateItStep)
		{
		case 0:
		// Step 0 builds the prompt from new GameObjects each time. okno and the three buttons are
		// parented to caleOkno, so scaling that one object opens and closes them together, while
		// tint stays separate to fade the background.
		tint = new GameObject();
		okno = new GameObject();
		yes = new GameObject();
		later = new GameObject();
		forget = new GameObject();

		caleOkno = new GameObject();

		caleOkno.transform.position = new Vector3(0.5f, 0.5f, 0.0f);
		
		tint.transform.position = new Vector3(0.5f, 0.5f, 9.0f);
		okno.transform.position = new Vector3(0.5f + 0.015f, 0.5f, 10.0f);
		yes.transform.position = new Vector3(0.5f + 0.015f, 0.5f, 11.0f);
		later.transform.position = new Vector3(0.5f + 0.015f, 0.5f, 11.0f);
		forget.transform.position = new Vector3(0.5f + 0.015f, 0.5f, 11.0f);
		
		okno.transform.parent = caleOkno.transform;
		yes.transform.parent = caleOkno.transform;
		later.transform.parent = caleOkno.transform;
		forget.transform.parent = caleOkno.transform;

		tint.name = "popUpTint";
		okno.name = "popUpOkno";
		yes.name = "popUpYes";
		later.name = "popUpLater";
		forget.name = "popUpForget";

		// The window starts at zero scale and grows in step 1.
		caleOkno.transform.localScale = new Vector3(0.0f, 0.0f, 1.0f);
		
		tint.AddComponent<GUITexture>();
		okno.AddComponent<GUITexture>();
		yes.AddComponent<GUITexture>();
		later.AddComponent<GUITexture>();
		forget.AddComponent<GUITexture>();
		
		tint.guiTexture.texture = (Texture)Resources.Load("empty", typeof(Texture));
		okno.guiTexture.texture = (Texture)Resources.Load("rateItPromptBG", typeof(Texture));
		yes.guiTexture.texture = (Texture)Resources.Load("rateItPromptYes", typeof(Texture));
		later.guiTexture.texture = (Texture)Resources.Load("rateItPromptRemind", typeof(Texture));
		forget.guiTexture.texture = (Texture)Resources.Load("rateItPromptForget", typeof(Texture));
		
		tint.guiTexture.guiTexture.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		
		rateItTimer = Time.time;
		rateItStep = 1;		
			break;

		case 1:
			// perc reaches 1 after 0.25 seconds. The width grows over that time, the height starts
			// once perc passes 0.5, and the step ends when perc exceeds 1.6, after 0.4 seconds.
			// Lerp clamps, so the scale holds at 1 until then.
			float perc = (Time.time - rateItTimer) * 4.0f;
			caleOkno.transform.localScale = new Vector3(Mathf.Lerp(0.0f, 1.0f, perc), Mathf.Lerp(0.0f, 1.0f, perc - 0.5f), 1.0f);
			tint.guiTexture.guiTexture.color = new Color(0.0f, 0.0f, 0.0f, Mathf.Lerp(0.0f, 0.46f, perc));

			if(perc - 0.6f > 1.0f)
			{
				// joyY 0 means no button is selected until the stick is pushed.
				joyY = 0;
				rateItStep = 2;
			}
							
		
			break;
			
		case 2:

			// Each frame all three buttons are reset to the dimmed colour, and then only the
			// selected or touched one is recoloured below.
			yes.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
			later.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
			forget.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);

			// CONTROLLER control
		
			// can you push again?
			
			if((Input.GetAxis(buttonConfig.VAxis) > -0.1f && Input.GetAxis(buttonConfig.VAxis) < 0.1f)
			 && (Input.GetAxis(buttonConfig.HAxis) > -0.1f && Input.GetAxis(buttonConfig.HAxis) < 0.1f))
			{
				// menuJoy latches after each stick step. Both axes must return within ±0.1 before
				// another step, so one push moves the selection by exactly one row.
				menuJoy = false;
			}
		
			// joyY stays within 1 to 3: 1 is yes, 2 is later, 3 is forget.
			if(menuJoy == false && Input.GetAxis(buttonConfig.VAxis) > 0.9f && joyY < 3) // GORA na joy DOWN!!!!!!
			{
				joyY ++;
				menuJoy = true;
			}
			else if(menuJoy == false && Input.GetAxis(buttonConfig.VAxis) < -0.9f  && joyY > 1) // DOL na joy	// DOWN na joy UP!!!!!!!!!!!
			{
				joyY --;
				menuJoy = true;
			}
	
			if(joyY == 1)
			{
				yes.guiTexture.color = new Color(0.5f, 0.1f, 0.1f, 0.5f);
			}
			else if(joyY == 2)
			{
				later.guiTexture.color = new Color(0.5f, 0.1f, 0.1f, 0.5f);
			}
			else if(joyY == 3)
			{
				forget.guiTexture.color = new Color(0.5f, 0.1f, 0.1f, 0.5f);
			}
		
			// The action button does nothing while joyY is still 0.
			if(Input.GetKeyDown(buttonConfig.bAction))
			{
				if(joyY == 1)
				{
					rateItTimer = Time.time;					
					rateItStep = 10;
				}
				else if(joyY == 2)
				{
					rateItTimer = Time.time;
					rateItStep = 11;					
				}
				else if(joyY == 3)
				{
					rateItTimer = Time.time;						
					rateItStep = 12;					
				}
			}
				
			// Escape closes the prompt the same way as the later choice.
			if(Input.GetKeyDown(KeyCode.Escape))
			{
				rateItTimer = Time.time;					
				rateItStep = 11;					
			}
		
					
		// Touches count only inside the horizontal band from 25/80 to 55/80 of the screen width,
		// and the vertical bands pick the button. On a 480-pixel-high screen, yes covers y 160 to
		// 230, later 100 to 160 and forget 40 to 100, with the edges excluded.
		for(int i = 0; i < Input.touchCount; i++)		// obsluga klikow
		{			
			if(Input.GetTouch(i).position.x > Screen.width * 25/80 && Input.GetTouch(i).position.x < Screen.width * 55/80)	
			{
				if(Input.GetTouch(i).position.y > Screen.height * 16/48 && Input.GetTouch(i).position.y < Screen.height * 23/48)
				{
					yes.guiTexture.color = new Color(0.5f, 0.1f, 0.1f, 0.5f);
				}
						
				if(Input.GetTouch(i).position.y > Screen.height * 10/48 && Input.GetTouch(i).position.y < Screen.height * 16/48)
				{				
					later.guiTexture.color = new Color(0.5f, 0.1f, 0.1f, 0.5f);
				}
						
				if(Input.GetTouch(i).position.y > Screen.height * 4/48 && Input.GetTouch(i).position.y < Screen.height * 10/48)
				{						
					forget.guiTexture.color = new Color(0.5f, 0.1f, 0.1f, 0.5f);
				}		

				// A touch only highlights a button while it is held; the choice is taken when the
				// touch ends inside a band.
				if(Input.GetTouch(i).phase == TouchPhase.Ended) // tak lepiej wyglada :)
				{					
					if(Input.GetTouch(i).position.y > Screen.height * 16/48 && Input.GetTouch(i).position.y < Screen.height * 23/48)
					{							
						rateItTimer = Time.time;
						
						rateItStep = 10;
					}
								
					if(Input.GetTouch(i).position.y > Screen.height * 10/48 && Input.GetTouch(i).position.y < Screen.height * 16/48)
					{
						rateItTimer = Time.time;
						rateItStep = 11;
					}
								
					if(Input.GetTouch(i).position.y > Screen.height * 4/48 && Input.GetTouch(i).position.y < Screen.height * 10/48)
					{						
						rateItTimer = Time.time;
						rateItStep = 12;
					}
				}
			}
		}
			break;

		case 10:
			
			// Steps 10, 11 and 12 play the opening animation in reverse over the same 0.4 seconds.
			// They differ only in what they do when it ends.
			float perc2 = (Time.time - rateItTimer) * 4.0f;
			caleOkno.transform.localScale = new Vector3(Mathf.Lerp(1.0f, 0.0f, perc2 - 0.5f), Mathf.Lerp(1.0f, 0.0f, perc2), 1.0f);
			tint.guiTexture.guiTexture.color = new Color(0.0f, 0.0f, 0.0f, Mathf.Lerp(0.46f, 0.0f, perc2));
			
			if(perc2 - 0.6f > 1.0f)
			{					
				rateItStep = 0;

				// Destroying caleOkno also removes okno and the three buttons parented to it.
				Destroy(tint);						
				Destroy(caleOkno);

				// Each choice stores its own value under "gameStartedGame": 300 here, 30 for later
				// and 1111 for forget.
				ObscuredPrefs.SetInt("gameStartedGame", 300);	// odpowiada za to gdzie ma muDimer wydluzyc granice 
				// Only the yes choice opens the store page.
				Application.OpenURL("market://details?id=com.RnRVertigo");
				print("otwórz MARKET");

				return true;
			}		
			break;

		case 11:

			float perc3 = (Time.time - rateItTimer) * 4.0f;
			caleOkno.transform.localScale = new Vector3(Mathf.Lerp(1.0f, 0.0f, perc3 - 0.5f), Mathf.Lerp(1.0f, 0.0f, perc3), 1.0f);
			tint.guiTexture.guiTexture.color = new Color(0.0f, 0.0f, 0.0f, Mathf.Lerp(0.46f, 0.0f, perc3));
			
			if(perc3 - 0.6f > 1.0f)
			{			
				rateItStep = 0;
				
				Destroy(tint);						
				Destroy(caleOkno);

				ObscuredPrefs.SetInt("gameStartedGame", 30);	// rateit pozniej pojawi sie za chwile

				return true;
			}		
			break;

		case 12:
			
			float perc4 = (Time.time - rateItTimer) * 4.0f;
			caleOkno.transform.localScale = new Vector3(Mathf.Lerp(1.0f, 0.0f, perc4 - 0.5f), Mathf.Lerp(1.0f, 0.0f, perc4), 1.0f);
			tint.guiTexture.guiTexture.color = new Color(0.0f, 0.0f, 0.0f, Mathf.Lerp(0.46f, 0.0f, perc4));
			
			if(perc4 - 0.6f > 1.0f)
			{
				rateItStep = 0;

				Destroy(tint);						
				Destroy(caleOkno);

				ObscuredPrefs.SetInt("gameStartedGame", 1111);
				
				return true;
			}		
			break;
		}
		
		return false;
	}

	void menuMove()
	{
		// Each sound helper plays one clip from mySound at StaticScript.soundVol. The fourth
		// argument is 1.0 unless noted below.
		mySound.playClip(mySound.menuMove, this.transform, StaticScript.soundVol, 1.0f, false, "audioClip");
	}

	void menuAction()
	{
		// menuAction passes 0.7 as the fourth argument.
		mySound.playClip(mySound.menuAction, this.transform, StaticScript.soundVol, 0.7f, false, "audioClip");
	}
	
	void menuClick()
	{
		mySound.playClip(mySound.menuClick, this.transform, StaticScript.soundVol, 1.0f, false, "audioClip");
	}

	void menuPU()
	{
		mySound.playClip(mySound.menuPU, this.transform, StaticScript.soundVol, 1.0f, false, "audioClip");
	}		
	
	void menuCancel()
	{
		mySound.playClip(mySound.menuCancel, this.transform, StaticScript.soundVol, 1.0f, false, "audioClip");
	}	

	void menuError()
	{
		mySound.playClip(mySound.menuCancel, this.transform, StaticScript.soundVol, 1.0f, false, "audioClip");
	}

	void menuExit()
	{					
		// Runs only when the music is below its set volume, and then sets it to three quarters of
		// that volume. With musicVol 1.0, a volume of 0.5 rises to 0.75 and a volume of 0.9 drops
		// to 0.75.
		if(gameMusic.volume < StaticScript.musicVol)
		{
			gameMusic.volume = StaticScript.musicVol * 0.75f; // so music is still loud as hell when player lose or win
		}		
	}				
	
	void menuSwish()
	{
		// The fourth argument is random, in the range 0.75 to 1.25, on each call.
		mySound.playClip(mySound.menuSwish, this.transform, StaticScript.soundVol, ((0.75f + UnityEngine.Random.value / 2.0f)), false, "audioClip");
	}

	void menuCoin(bool end=false)
	{
		// end switches the fourth argument from 1.0 to 2.0; hiPitch does the same in menuThud.
		if(end)
			mySound.playClip(mySound.coin, this.transform, StaticScript.soundVol, 2.0f, false, "audioClip");
		else
			mySound.playClip(mySound.coin, this.transform, StaticScript.soundVol, 1.0f, false, "audioClip");
	}

	void menuThud(bool hiPitch=false)
	{
		if(hiPitch)
			mySound.playClip(mySound.menuThud, this.transform, StaticScript.soundVol, 2.0f, false, "audioClip");
		else
			mySound.playClip(mySound.menuThud, this.transform, StaticScript.soundVol, 1.0f, false, "audioClip");
	}

	void openFaceBookLevel()
	{
		// Nothing is posted until makeScreenShot has filled screenShot. The time is shown as whole
		// seconds plus a two-digit setne: tempTime 42.7 and setne 5 give "42:05".
		if(screenShot)
		StaticScript.openFaceBook(screenShot, 		"    .: Super Awesome :.\nFinished level " + levelWorld + "-" + levelStage + " in " + (int)tempTime + ":" + setne.ToString("00") + "\nfacebook.com/SolrenorStudio\nwww.Solrenor.com");
	}
	
	void openTwitterLevel()
	{
		// Follows the same screenshot rule and time format as openFaceBookLevel, with different
		// closing lines.
		if(screenShot)
		StaticScript.openTwitter(screenShot, 		"    .: Super Awesome :.\nFinished level " + levelWorld + "-" + levelStage + " in " + (int)tempTime + ":" + setne.ToString("00") + "\nhttp://www.Solrenor.com @solrenor");
	}
}
