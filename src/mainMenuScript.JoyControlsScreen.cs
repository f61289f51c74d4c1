/*
 * Runs the joystick and key binding screen of the main menu as a per-frame state machine keyed on
 * menuStep, with menuTime marking when the current step began. Step 0 fills the labels from
 * buttonConfig and animates the title, divider and nine binding labels onto the screen. Step 1
 * lets a stick, keys or touches move a highlight over a five-row, two-column grid and pick a cell.
 * Steps 101–105 and 108–111 each wait up to five seconds for buttonConfig to capture a new axis or
 * button for one cell, then return to step 1. Step 2 animates everything back out and hands
 * control to the settings menu, so each transition resets menuTime for the next step's timing.
 */
using System;
using UnityEngine;

public partial class mainMenuScript : MonoBehaviour
{
	/// <summary>
	/// Each call runs only the branch for the current menuStep. All timing compares Time.time
	/// against menuTime, so the animations and countdowns advance only across repeated calls.
	/// </summary>
	private void joyControlsScreen()
	{
		if (menuStep == 0)
		{
			// The timer runs five times faster than real time. It reaches 1 after 0.2 s, and this
			// step ends once it passes 1.8, about 0.36 s after menuTime.
			timer = (Time.time - menuTime) * 5f;
			
			// Setup runs only while the title is fully transparent, which is true before the fade
			// below has raised its alpha. The exit step fades it back to exactly 0, because Lerp
			// clamps, so setup runs again on the next entry.
			if (label.guiTexture.color.a == 0f)
			{
				label.guiTexture.texture = buttons[24];
				button1.guiTexture.texture = buttons[4];
				button2.guiTexture.texture = buttons[6];
				// Text comes from buttonConfig on every entry, so the labels show whatever
				// bindings are stored at that moment.
				joyLeft.guiText.text = "Left/Right - " + buttonConfig.HAxis;
				joyUp.guiText.text = "Up/Down - " + buttonConfig.VAxis;
				joyJump.guiText.text = "Action/Jump - " + buttonConfig.getButtonName("Action");
				joyCancel.guiText.text = "Cancel - " + buttonConfig.getButtonName("Cancel");
				joyRestart.guiText.text = "Restart - " + buttonConfig.getButtonName("Restart");
				joyExtraJump.guiText.text = "Extra Jump - " + buttonConfig.getButtonName("ExtraJump");
				joyMagnet.guiText.text = "Magnet - " + buttonConfig.getButtonName("Magnet");
				joyHelmet.guiText.text = "Helmet - " + buttonConfig.getButtonName("Helmet");
				joySloMo.guiText.text = "Bullet Time - " + buttonConfig.getButtonName("SloMo");

				// Font size scales with screen width in integer arithmetic. For example, a width
				// of 1280 gives 56320 / 800 = 70 (70.4 truncated), and a width of 800 gives
				// exactly 44.
				int textSize = Screen.width * 44 / 800;
				joyCancel.guiText.fontSize = textSize;
				joyExtraJump.guiText.fontSize = textSize;
				joyHelmet.guiText.fontSize = textSize;
				joyJump.guiText.fontSize = textSize;
				joyLeft.guiText.fontSize = textSize;
				joyMagnet.guiText.fontSize = textSize;
				joyRestart.guiText.fontSize = textSize;
				joySloMo.guiText.fontSize = textSize;
				joyUp.guiText.fontSize = textSize;
				// The shadows are refreshed only after both text and font size are final. The
				// capture steps below make the same call after every text change.
				joyCancel.GetComponent<guiTextShadow>().updateShadow(0, 0f, null);
				joyExtraJump.GetComponent<guiTextShadow>().updateShadow(0, 0f, null);
				joyHelmet.GetComponent<guiTextShadow>().updateShadow(0, 0f, null);
				joyJump.GetComponent<guiTextShadow>().updateShadow(0, 0f, null);
				joyLeft.GetComponent<guiTextShadow>().updateShadow(0, 0f, null);
				joyMagnet.GetComponent<guiTextShadow>().updateShadow(0, 0f, null);
				joyRestart.GetComponent<guiTextShadow>().updateShadow(0, 0f, null);
				joySloMo.GetComponent<guiTextShadow>().updateShadow(0, 0f, null);
				joyUp.GetComponent<guiTextShadow>().updateShadow(0, 0f, null);
				// The divider's width scales with the screen (1280 wide gives 7680 / 800 = 9 px).
				// Its height starts at 0 and is animated below.
				joyDivider.guiTexture.pixelInset = new Rect(0f, 0f, Screen.width * 6 / 800, 0f);
				
				// The shadow copy is created only once and then reused on later entries, because
				// the field keeps its reference.
				if (joyDividerShadow == null)
				{
					joyDividerShadow = Instantiate(joyDivider, joyDivider.transform.position, Quaternion.identity) as GameObject;
					joyDividerShadow.guiTexture.color = new Color(0f, 0f, 0f, 0.125f);
					// The shadow is black at 0.125 alpha and offset by Screen.width / 400 px. A
					// width of 1280 gives 3 px right and 3 px down.
					joyDividerShadow.guiTexture.pixelInset = new Rect(Screen.width / 400, -Screen.width / 400, joyDivider.guiTexture.pixelInset.width, joyDivider.guiTexture.pixelInset.height);
					// Parenting makes the shadow follow the divider, and the small local z offset
					// keeps it at a different depth from the divider.
					joyDividerShadow.transform.parent = joyDivider.transform;
					joyDividerShadow.transform.localPosition = new Vector3(0f, 0f, -0.1f);
				}
			}
			
			// The title fades from alpha 0 to 0.5 as timer goes from 0 to 1. Lerp clamps, so the
			// title holds at 0.5 for the rest of the step.
			label.guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0f), new Color(0.5f, 0.5f, 0.5f, 0.5f), timer);
			// A negative height makes the divider grow downward from its anchor. The target is
			// -Screen.height * 244 / 480, for example -244 at height 480 and -366 at height 720
			// after integer truncation.
			joyDivider.guiTexture.pixelInset = new Rect(0f, 0f, joyDivider.guiTexture.pixelInset.width, Mathf.Lerp(0f, -Screen.height * 244 / 480, timer));
			
			if (joyDividerShadow != null)
			{
				// The shadow keeps its own x/y offset but copies the divider's animated size every
				// frame, so the two grow together.
				joyDividerShadow.guiTexture.pixelInset = new Rect(joyDividerShadow.guiTexture.pixelInset.x, joyDividerShadow.guiTexture.pixelInset.y, joyDivider.guiTexture.pixelInset.width, joyDivider.guiTexture.pixelInset.height);
			}
			
			// Each label uses t = timer * 2 - offset, and Mathf.Lerp clamps t to 0..1, which
			// staggers the slides. The left column enters from viewport x = -1 and the right from
			// x = 1. For example, joyLeft starts at once and lands at timer 0.5, while joyRestart
			// (offset 1.8) starts at timer 0.9 and lands at 1.4.
			joyLeft.transform.position = new Vector3(Mathf.Lerp(-1f, 0.0795f, timer * 2f), 0.77f, 0f);
			joyUp.transform.position = new Vector3(Mathf.Lerp(-1f, 0.1005f, timer * 2f - 0.6f), 0.66f, 0f);
			joyJump.transform.position = new Vector3(Mathf.Lerp(-1f, 0.0354f, timer * 2f - 1.2f), 0.55f, 0f);
			joyCancel.transform.position = new Vector3(Mathf.Lerp(-1f, 0.1445f, timer * 2f - 1.5f), 0.44f, 0f);
			joyRestart.transform.position = new Vector3(Mathf.Lerp(-1f, 0.1312f, timer * 2f - 1.8f), 0.33f, 0f);
			joyExtraJump.transform.position = new Vector3(Mathf.Lerp(1f, 0.5396f, timer * 2f), 0.77f, 0f);
			joyMagnet.transform.position = new Vector3(Mathf.Lerp(1f, 0.6286f, timer * 2f - 0.3f), 0.66f, 0f);
			joyHelmet.transform.position = new Vector3(Mathf.Lerp(1f, 0.6448f, timer * 2f - 0.6f), 0.55f, 0f);
			joySloMo.transform.position = new Vector3(Mathf.Lerp(1f, 0.5615f, timer * 2f - 0.9f), 0.44f, 0f);
			
			// The latest arrival is joyRestart at timer 1.4, so every label is in place before the
			// switch at 1.8.
			if (timer > 1.8f)
			{
				menuStep = 1;
				menuTime = Time.time;
			}
		}
		else if (menuStep == 1)
		{
			// Step 1 repaints every item in its base colour each frame, and the highlight code
			// below overrides one item. As a result, the old highlight clears by itself when the
			// cursor moves. Resetting button2's texture also means its pressed look lasts only
			// while a touch holds it.
			button2.guiTexture.texture = buttons[6];
			button2.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
			joyLeft.guiText.color = new Color(0.996f, 0.667f, 0f, 1f);
			joyUp.guiText.color = new Color(0.996f, 0.667f, 0f, 1f);
			joyJump.guiText.color = new Color(0.996f, 0.667f, 0f, 1f);
			joyCancel.guiText.color = new Color(0.996f, 0.667f, 0f, 1f);
			joyRestart.guiText.color = new Color(0.996f, 0.667f, 0f, 1f);
			joyExtraJump.guiText.color = new Color(0.996f, 0.667f, 0f, 1f);
			joyMagnet.guiText.color = new Color(0.996f, 0.667f, 0f, 1f);
			joyHelmet.guiText.color = new Color(0.996f, 0.667f, 0f, 1f);
			joySloMo.guiText.color = new Color(0.996f, 0.667f, 0f, 1f);
			
			// Both axes must return inside the ±0.1 dead zone before menuJoy clears. This makes
			// one stick push move the cursor one cell, not one cell per frame.
			if (Input.GetAxis(buttonConfig.VAxis) > -0.1f && Input.GetAxis(buttonConfig.VAxis) < 0.1f && Input.GetAxis(buttonConfig.HAxis) > -0.1f && Input.GetAxis(buttonConfig.HAxis) < 0.1f)
			{
				menuJoy = false;
			}
			
			// A move needs the axis beyond ±0.9 and menuJoy clear. The else-if chain allows at
			// most one move per frame, with vertical checked first. Positive VAxis increases joyY,
			// which moves down the list, because row 1 sits at y 0.77 and row 5 at 0.33.
			if (!menuJoy && Input.GetAxis(buttonConfig.VAxis) > 0.9f && joyY < 5)
			{
				joyY++;
				menuJoy = true;
				menuMove();
			}
			else if (!menuJoy && Input.GetAxis(buttonConfig.VAxis) < -0.9f && joyY > 1)
			{
				joyY--;
				menuJoy = true;
				menuMove();
			}
			else if (!menuJoy && Input.GetAxis(buttonConfig.HAxis) > 0.9f && joyX < 2)
			{
				joyX++;
				menuJoy = true;
				menuMove();
			}
			else if (!menuJoy && Input.GetAxis(buttonConfig.HAxis) < -0.9f && joyX > 1)
			{
				joyX--;
				menuJoy = true;
				menuMove();
			}
			
			// Rows 1–5 map to the left-column labels from joyLeft to joyRestart. Rows 1–4 of
			// column 2 map to joyExtraJump through joySloMo. Cell (5, 2) is the back button,
			// highlighted by raising button2 to full alpha instead of recolouring text.
			if (joyY == 1)
			{
				if (joyX == 1)
				{
					joyLeft.guiText.color = new Color(0.996f, 0.251f, 0f, 1f);
				}
				else
				{
					joyExtraJump.guiText.color = new Color(0.996f, 0.251f, 0f, 1f);
				}
			}
			else if (joyY == 2)
			{
				if (joyX == 1)
				{
					joyUp.guiText.color = new Color(0.996f, 0.251f, 0f, 1f);
				}
				else
				{
					joyMagnet.guiText.color = new Color(0.996f, 0.251f, 0f, 1f);
				}
			}
			else if (joyY == 3)
			{
				if (joyX == 1)
				{
					joyJump.guiText.color = new Color(0.996f, 0.251f, 0f, 1f);
				}
				else
				{
					joyHelmet.guiText.color = new Color(0.996f, 0.251f, 0f, 1f);
				}
			}
			else if (joyY == 4)
			{
				if (joyX == 1)
				{
					joyCancel.guiText.color = new Color(0.996f, 0.251f, 0f, 1f);
				}
				else
				{
					joySloMo.guiText.color = new Color(0.996f, 0.251f, 0f, 1f);
				}
			}
			else if (joyY == 5)
			{
				if (joyX == 1)
				{
					joyRestart.guiText.color = new Color(0.996f, 0.251f, 0f, 1f);
				}
				else
				{
					button2.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 1f);
				}
			}
			
			// Escape acts on key release and leaves joyX/joyY unchanged. The Cancel binding acts
			// on press, parks the cursor at column 2, row 3 and restores the base colours.
			if (Input.GetKeyUp(KeyCode.Escape))
			{
				menuTime = Time.time;
				menuStep = 2;
				menuSwish();
			}
			else if (Input.GetKeyDown(buttonConfig.bCancel))
			{
				menuSwish();
				menuTime = Time.time;
				menuStep = 2;
				joyX = 2;
				joyY = 3;
				joyLeft.guiText.color = new Color(0.996f, 0.667f, 0f, 1f);
				joyUp.guiText.color = new Color(0.996f, 0.667f, 0f, 1f);
				joyJump.guiText.color = new Color(0.996f, 0.667f, 0f, 1f);
				joyCancel.guiText.color = new Color(0.996f, 0.667f, 0f, 1f);
				joyRestart.guiText.color = new Color(0.996f, 0.667f, 0f, 1f);
				joyExtraJump.guiText.color = new Color(0.996f, 0.667f, 0f, 1f);
				joyMagnet.guiText.color = new Color(0.996f, 0.667f, 0f, 1f);
				joyHelmet.guiText.color = new Color(0.996f, 0.667f, 0f, 1f);
				joySloMo.guiText.color = new Color(0.996f, 0.667f, 0f, 1f);
			}
			else if (Input.GetKeyDown(buttonConfig.bAction) && joyY > 0)
			{
				// The back cell plays the swish used for leaving, and any binding cell plays the
				// action sound.
				if (joyY == 5 && joyX == 2)
				{
					menuSwish();
				}
				else
				{
					menuAction();
				}
				
				// Left-column rows select capture steps 101–105, and right-column rows select
				// 108–111. The back cell starts the exit (step 2) and parks the cursor at (2, 3).
				if (joyY == 1)
				{
					if (joyX == 1)
					{
						menuStep = 101;
					}
					else
					{
						menuStep = 108;
					}
				}
				else if (joyY == 2)
				{
					if (joyX == 1)
					{
						menuStep = 102;
					}
					else
					{
						menuStep = 109;
					}
				}
				else if (joyY == 3)
				{
					if (joyX == 1)
					{
						menuStep = 103;
					}
					else
					{
						menuStep = 110;
					}
				}
				else if (joyY == 4)
				{
					if (joyX == 1)
					{
						menuStep = 104;
					}
					else
					{
						menuStep = 111;
					}
				}
				else if (joyY == 5)
				{
					if (joyX == 1)
					{
						menuStep = 105;
					}
					else
					{
						menuStep = 2;
						joyX = 2;
						joyY = 3;
					}
				}
				
				// This restarts the clock for whichever step was chosen: the 5 s window of a
				// capture step or the exit animation.
				menuTime = Time.time;
			}
			
			// Touch positions are in pixels with y measured from the bottom of the screen. Every
			// touch is tested against every region, so several items can light up at once, on top
			// of the joystick highlight set above.
			for (int i = 0; i < Input.touchCount; i++)
			{
				// The back button region is anything right of button2's left inset and below
				// 130/480 of the screen height. While touched there, button2 shows its pressed
				// texture.
				if (Input.GetTouch(i).position.x > button2.guiTexture.pixelInset.x && Input.GetTouch(i).position.y < Screen.height * 130 / 480)
				{
					button2.guiTexture.texture = buttons[7];
				}
				
				// Rows are bands 50/480 of the height tall, and each half of the screen is one
				// column. The tests are strict, so a touch exactly on a band edge or at x =
				// Screen.width / 2 matches nothing. At height 720, row 1 spans 487..562 after
				// integer truncation.
				if (Input.GetTouch(i).position.x < Screen.width / 2 && Input.GetTouch(i).position.y > Screen.height * 325 / 480 && Input.GetTouch(i).position.y < Screen.height * 375 / 480)
				{
					joyLeft.guiText.color = new Color(0.996f, 0.251f, 0f, 1f);
				}
				
				if (Input.GetTouch(i).position.x < Screen.width / 2 && Input.GetTouch(i).position.y > Screen.height * 275 / 480 && Input.GetTouch(i).position.y < Screen.height * 325 / 480)
				{
					joyUp.guiText.color = new Color(0.996f, 0.251f, 0f, 1f);
				}
				
				if (Input.GetTouch(i).position.x < Screen.width / 2 && Input.GetTouch(i).position.y > Screen.height * 225 / 480 && Input.GetTouch(i).position.y < Screen.height * 275 / 480)
				{
					joyJump.guiText.color = new Color(0.996f, 0.251f, 0f, 1f);
				}
				
				if (Input.GetTouch(i).position.x < Screen.width / 2 && Input.GetTouch(i).position.y > Screen.height * 175 / 480 && Input.GetTouch(i).position.y < Screen.height * 225 / 480)
				{
					joyCancel.guiText.color = new Color(0.996f, 0.251f, 0f, 1f);
				}
				
				if (Input.GetTouch(i).position.x < Screen.width / 2 && Input.GetTouch(i).position.y > Screen.height * 125 / 480 && Input.GetTouch(i).position.y < Screen.height * 175 / 480)
				{
					joyRestart.guiText.color = new Color(0.996f, 0.251f, 0f, 1f);
				}
				
				if (Input.GetTouch(i).position.x > Screen.width / 2 && Input.GetTouch(i).position.y > Screen.height * 325 / 480 && Input.GetTouch(i).position.y < Screen.height * 375 / 480)
				{
					joyExtraJump.guiText.color = new Color(0.996f, 0.251f, 0f, 1f);
				}
				
				if (Input.GetTouch(i).position.x > Screen.width / 2 && Input.GetTouch(i).position.y > Screen.height * 275 / 480 && Input.GetTouch(i).position.y < Screen.height * 325 / 480)
				{
					joyMagnet.guiText.color = new Color(0.996f, 0.251f, 0f, 1f);
				}
				
				if (Input.GetTouch(i).position.x > Screen.width / 2 && Input.GetTouch(i).position.y > Screen.height * 225 / 480 && Input.GetTouch(i).position.y < Screen.height * 275 / 480)
				{
					joyHelmet.guiText.color = new Color(0.996f, 0.251f, 0f, 1f);
				}
				
				if (Input.GetTouch(i).position.x > Screen.width / 2 && Input.GetTouch(i).position.y > Screen.height * 175 / 480 && Input.GetTouch(i).position.y < Screen.height * 225 / 480)
				{
					joySloMo.guiText.color = new Color(0.996f, 0.251f, 0f, 1f);
				}
				
				// Only a touch that ends selects a cell. The regions are tested one after another
				// without else, so if releases match more than one region in a frame, the last
				// match decides menuStep and each match plays its own sound.
				if (Input.GetTouch(i).phase == TouchPhase.Ended)
				{
					if (Input.GetTouch(i).position.x > button2.guiTexture.pixelInset.x && Input.GetTouch(i).position.y < Screen.height * 130 / 480)
					{
						menuStep = 2;
						menuTime = Time.time;
						menuSwish();
					}
					
					if (Input.GetTouch(i).position.x < Screen.width / 2 && Input.GetTouch(i).position.y > Screen.height * 325 / 480 && Input.GetTouch(i).position.y < Screen.height * 375 / 480)
					{
						menuStep = 101;
						menuTime = Time.time;
						menuAction();
					}
					
					if (Input.GetTouch(i).position.x < Screen.width / 2 && Input.GetTouch(i).position.y > Screen.height * 275 / 480 && Input.GetTouch(i).position.y < Screen.height * 325 / 480)
					{
						menuStep = 102;
						menuTime = Time.time;
						menuAction();
					}
					
					if (Input.GetTouch(i).position.x < Screen.width / 2 && Input.GetTouch(i).position.y > Screen.height * 225 / 480 && Input.GetTouch(i).position.y < Screen.height * 275 / 480)
					{
						menuStep = 103;
						menuTime = Time.time;
						menuAction();
					}
					
					if (Input.GetTouch(i).position.x < Screen.width / 2 && Input.GetTouch(i).position.y > Screen.height * 175 / 480 && Input.GetTouch(i).position.y < Screen.height * 225 / 480)
					{
						menuStep = 104;
						menuTime = Time.time;
						menuAction();
					}
					
					if (Input.GetTouch(i).position.x < Screen.width / 2 && Input.GetTouch(i).position.y > Screen.height * 125 / 480 && Input.GetTouch(i).position.y < Screen.height * 175 / 480)
					{
						menuStep = 105;
						menuTime = Time.time;
						menuAction();
					}
					
					if (Input.GetTouch(i).position.x > Screen.width / 2 && Input.GetTouch(i).position.y > Screen.height * 325 / 480 && Input.GetTouch(i).position.y < Screen.height * 375 / 480)
					{
						menuStep = 108;
						menuTime = Time.time;
						menuAction();
					}
					
					if (Input.GetTouch(i).position.x > Screen.width / 2 && Input.GetTouch(i).position.y > Screen.height * 275 / 480 && Input.GetTouch(i).position.y < Screen.height * 325 / 480)
					{
						menuStep = 109;
						menuTime = Time.time;
						menuAction();
					}
					
					if (Input.GetTouch(i).position.x > Screen.width / 2 && Input.GetTouch(i).position.y > Screen.height * 225 / 480 && Input.GetTouch(i).position.y < Screen.height * 275 / 480)
					{
						menuStep = 110;
						menuTime = Time.time;
						menuAction();
					}
					
					if (Input.GetTouch(i).position.x > Screen.width / 2 && Input.GetTouch(i).position.y > Screen.height * 175 / 480 && Input.GetTouch(i).position.y < Screen.height * 225 / 480)
					{
						menuStep = 111;
						menuTime = Time.time;
						menuAction();
					}
				}
			}
		}
		else if (menuStep == 101)
		{
			// Capture steps measure plain seconds, unlike the five-times timer of the animation
			// steps.
			timer = Time.time - menuTime;
			
			// setAxis is polled each frame until it reports a captured axis. On success, menuJoy
			// is set so the stick that was just moved cannot move the cursor until it returns to
			// the dead zone.
			if (buttonConfig.setAxis("Horizontal"))
			{
				joyLeft.guiText.text = "Left/Right - " + buttonConfig.HAxis;
				menuStep = 1;
				menuTime = Time.time;
				menuClick();
				menuJoy = true;
			}
			else if (timer > 5f)
			{
				joyLeft.guiText.text = "Left/Right - " + buttonConfig.HAxis;
				menuStep = 1;
				menuTime = Time.time;
				mySound.playClip(mySound.familiada, transform, StaticScript.soundVol, 1f, false, "audioClip");
			}
			else if (timer > 4f)
			{
				joyLeft.guiText.text = "Left/Right - . . . .";
			}
			else if (timer > 3f)
			{
				joyLeft.guiText.text = "Left/Right - . . .";
			}
			else if (timer > 2f)
			{
				joyLeft.guiText.text = "Left/Right - . .";
			}
			else if (timer > 1f)
			{
				joyLeft.guiText.text = "Left/Right - .";
			}
			else
			{
				joyLeft.guiText.text = "Left/Right -";
			}
			
			// The shadow is refreshed every waiting frame because the label text can change on any
			// frame.
			joyLeft.GetComponent<guiTextShadow>().updateShadow(0, 0f, null);
		}
		else if (menuStep == 102)
		{
			timer = Time.time - menuTime;
			
			if (buttonConfig.setAxis("Vertical"))
			{
				joyUp.guiText.text = "Up/Down - " + buttonConfig.VAxis;
				menuStep = 1;
				menuTime = Time.time;
				menuClick();
				menuJoy = true;
			}
			else if (timer > 5f)
			{
				joyUp.guiText.text = "Up/Down - " + buttonConfig.VAxis;
				menuStep = 1;
				menuTime = Time.time;
				mySound.playClip(mySound.familiada, transform, StaticScript.soundVol, 1f, false, "audioClip");
			}
			else if (timer > 4f)
			{
				joyUp.guiText.text = "Up/Down - . . . .";
			}
			else if (timer > 3f)
			{
				joyUp.guiText.text = "Up/Down - . . .";
			}
			else if (timer > 2f)
			{
				joyUp.guiText.text = "Up/Down - . .";
			}
			else if (timer > 1f)
			{
				joyUp.guiText.text = "Up/Down - .";
			}
			else
			{
				joyUp.guiText.text = "Up/Down -";
			}
			
			joyUp.GetComponent<guiTextShadow>().updateShadow(0, 0f, null);
		}
		else if (menuStep == 103)
		{
			timer = Time.time - menuTime;
			
			// Button capture follows the axis pattern but does not set menuJoy, so cursor movement
			// is not blocked after a successful capture.
			if (buttonConfig.setButton("Action"))
			{
				joyJump.guiText.text = "Action/Jump - " + buttonConfig.getButtonName("Action");
				menuStep = 1;
				menuTime = Time.time;
				menuClick();
			}
			else if (timer > 5f)
			{
				// On timeout, the Action binding is cleared before its name is read back. The
				// label then shows whatever name buttonConfig gives a cleared button.
				buttonConfig.clearButton("Action");
				joyJump.guiText.text = "Action/Jump - " + buttonConfig.getButtonName("Action");
				menuStep = 1;
				menuTime = Time.time;
				mySound.playClip(mySound.familiada, transform, StaticScript.soundVol, 1f, false, "audioClip");
			}
			else if (timer > 4f)
			{
				joyJump.guiText.text = "Action/Jump - . . . .";
			}
			else if (timer > 3f)
			{
				joyJump.guiText.text = "Action/Jump - . . .";
			}
			else if (timer > 2f)
			{
				joyJump.guiText.text = "Action/Jump - . .";
			}
			else if (timer > 1f)
			{
				joyJump.guiText.text = "Action/Jump - .";
			}
			else
			{
				joyJump.guiText.text = "Action/Jump -";
			}
			
			joyJump.GetComponent<guiTextShadow>().updateShadow(0, 0f, null);
		}
		else if (menuStep == 104)
		{
			timer = Time.time - menuTime;
			
			// This step is reached from row 4, column 1. It uses the same capture,
			// clear-on-timeout and dot countdown as the Action step.
			if (buttonConfig.setButton("Cancel"))
			{
				joyCancel.guiText.text = "Cancel - " + buttonConfig.getButtonName("Cancel");
				menuStep = 1;
				menuTime = Time.time;
				menuClick();
			}
			else if (timer > 5f)
			{
				buttonConfig.clearButton("Cancel");
				joyCancel.guiText.text = "Cancel - " + buttonConfig.getButtonName("Cancel");
				menuStep = 1;
				menuTime = Time.time;
				mySound.playClip(mySound.familiada, transform, StaticScript.soundVol, 1f, false, "audioClip");
			}
			else if (timer > 4f)
			{
				joyCancel.guiText.text = "Cancel - . . . .";
			}
			else if (timer > 3f)
			{
				joyCancel.guiText.text = "Cancel - . . .";
			}
			else if (timer > 2f)
			{
				joyCancel.guiText.text = "Cancel - . .";
			}
			else if (timer > 1f)
			{
				joyCancel.guiText.text = "Cancel - .";
			}
			else
			{
				joyCancel.guiText.text = "Cancel -";
			}
			
			joyCancel.GetComponent<guiTextShadow>().updateShadow(0, 0f, null);
		}
		else if (menuStep == 105)
		{
			timer = Time.time - menuTime;
			
			// This step is reached from row 5, column 1. A timeout clears the Restart binding just
			// as it does for Action.
			if (buttonConfig.setButton("Restart"))
			{
				joyRestart.guiText.text = "Restart - " + buttonConfig.getButtonName("Restart");
				menuStep = 1;
				menuTime = Time.time;
				menuClick();
			}
			else if (timer > 5f)
			{
				buttonConfig.clearButton("Restart");
				joyRestart.guiText.text = "Restart - " + buttonConfig.getButtonName("Restart");
				menuStep = 1;
				menuTime = Time.time;
				mySound.playClip(mySound.familiada, transform, StaticScript.soundVol, 1f, false, "audioClip");
			}
			else if (timer > 4f)
			{
				joyRestart.guiText.text = "Restart - . . . .";
			}
			else if (timer > 3f)
			{
				joyRestart.guiText.text = "Restart - . . .";
			}
			else if (timer > 2f)
			{
				joyRestart.guiText.text = "Restart - . .";
			}
			else if (timer > 1f)
			{
				joyRestart.guiText.text = "Restart - .";
			}
			else
			{
				joyRestart.guiText.text = "Restart -";
			}
			
			joyRestart.GetComponent<guiTextShadow>().updateShadow(0, 0f, null);
		}
		else if (menuStep == 108)
		{
			timer = Time.time - menuTime;
			
			// This is the first right-column capture, reached from row 1, column 2. Its pattern
			// matches the left-column button steps.
			if (buttonConfig.setButton("ExtraJump"))
			{
				joyExtraJump.guiText.text = "Extra Jump - " + buttonConfig.getButtonName("ExtraJump");
				menuStep = 1;
				menuTime = Time.time;
				menuClick();
			}
			else if (timer > 5f)
			{
				buttonConfig.clearButton("ExtraJump");
				joyExtraJump.guiText.text = "Extra Jump - " + buttonConfig.getButtonName("ExtraJump");
				menuStep = 1;
				menuTime = Time.time;
				mySound.playClip(mySound.familiada, transform, StaticScript.soundVol, 1f, false, "audioClip");
			}
			else if (timer > 4f)
			{
				joyExtraJump.guiText.text = "Extra Jump - . . . .";
			}
			else if (timer > 3f)
			{
				joyExtraJump.guiText.text = "Extra Jump - . . .";
			}
			else if (timer > 2f)
			{
				joyExtraJump.guiText.text = "Extra Jump - . .";
			}
			else if (timer > 1f)
			{
				joyExtraJump.guiText.text = "Extra Jump - .";
			}
			else
			{
				joyExtraJump.guiText.text = "Extra Jump -";
			}
			
			joyExtraJump.GetComponent<guiTextShadow>().updateShadow(0, 0f, null);
		}
		else if (menuStep == 109)
		{
			timer = Time.time - menuTime;
			
			// This step is reached from row 2, column 2 and captures the Magnet binding with the
			// same 5 s limit.
			if (buttonConfig.setButton("Magnet"))
			{
				joyMagnet.guiText.text = "Magnet - " + buttonConfig.getButtonName("Magnet");
				menuStep = 1;
				menuTime = Time.time;
				menuClick();
			}
			else if (timer > 5f)
			{
				buttonConfig.clearButton("Magnet");
				joyMagnet.guiText.text = "Magnet - " + buttonConfig.getButtonName("Magnet");
				menuStep = 1;
				menuTime = Time.time;
				mySound.playClip(mySound.familiada, transform, StaticScript.soundVol, 1f, false, "audioClip");
			}
			else if (timer > 4f)
			{
				joyMagnet.guiText.text = "Magnet - . . . .";
			}
			else if (timer > 3f)
			{
				joyMagnet.guiText.text = "Magnet - . . .";
			}
			else if (timer > 2f)
			{
				joyMagnet.guiText.text = "Magnet - . .";
			}
			else if (timer > 1f)
			{
				joyMagnet.guiText.text = "Magnet - .";
			}
			else
			{
				joyMagnet.guiText.text = "Magnet -";
			}
			
			joyMagnet.GetComponent<guiTextShadow>().updateShadow(0, 0f, null);
		}
		else if (menuStep == 110)
		{
			timer = Time.time - menuTime;
			
			// This step is reached from row 3, column 2. A timeout clears the Helmet binding
			// before its label is refreshed.
			if (buttonConfig.setButton("Helmet"))
			{
				joyHelmet.guiText.text = "Helmet - " + buttonConfig.getButtonName("Helmet");
				menuStep = 1;
				menuTime = Time.time;
				menuClick();
			}
			else if (timer > 5f)
			{
				buttonConfig.clearButton("Helmet");
				joyHelmet.guiText.text = "Helmet - " + buttonConfig.getButtonName("Helmet");
				menuStep = 1;
				menuTime = Time.time;
				mySound.playClip(mySound.familiada, transform, StaticScript.soundVol, 1f, false, "audioClip");
			}
			else if (timer > 4f)
			{
				joyHelmet.guiText.text = "Helmet - . . . .";
			}
			else if (timer > 3f)
			{
				joyHelmet.guiText.text = "Helmet - . . .";
			}
			else if (timer > 2f)
			{
				joyHelmet.guiText.text = "Helmet - . .";
			}
			else if (timer > 1f)
			{
				joyHelmet.guiText.text = "Helmet - .";
			}
			else
			{
				joyHelmet.guiText.text = "Helmet -";
			}

			joyHelmet.GetComponent<guiTextShadow>().updateShadow(0, 0f, null);
		}
		else if (menuStep == 111)
		{
			timer = Time.time - menuTime;
			
			// This step is reached from row 4, column 2, the last binding cell. Row 5 of this
			// column is the back button and has no capture step.
			if (buttonConfig.setButton("SloMo"))
			{
				joySloMo.guiText.text = "Bullet Time - " + buttonConfig.getButtonName("SloMo");
				menuStep = 1;
				menuTime = Time.time;
				menuClick();
			}
			else if (timer > 5f)
			{
				buttonConfig.clearButton("SloMo");
				joySloMo.guiText.text = "Bullet Time - " + buttonConfig.getButtonName("SloMo");
				menuStep = 1;
				menuTime = Time.time;
				mySound.playClip(mySound.familiada, transform, StaticScript.soundVol, 1f, false, "audioClip");
			}
			else if (timer > 4f)
			{
				joySloMo.guiText.text = "Bullet Time - . . . .";
			}
			else if (timer > 3f)
			{
				joySloMo.guiText.text = "Bullet Time - . . .";
			}
			else if (timer > 2f)
			{
				joySloMo.guiText.text = "Bullet Time - . .";
			}
			else if (timer > 1f)
			{
				joySloMo.guiText.text = "Bullet Time - .";
			}
			else
			{
				joySloMo.guiText.text = "Bullet Time -";
			}
			
			joySloMo.GetComponent<guiTextShadow>().updateShadow(0, 0f, null);
		}
		else if (menuStep == 2)
		{
			// The exit reverses step 0 at the same five-times speed. It fades the title to alpha 0
			// and shrinks the divider back to zero height.
			timer = (Time.time - menuTime) * 5f;
			
			label.guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0.5f), new Color(0.5f, 0.5f, 0.5f, 0f), timer);
			joyDivider.guiTexture.pixelInset = new Rect(0f, 0f, joyDivider.guiTexture.pixelInset.width, Mathf.Lerp(-Screen.height * 244 / 480, 0f, timer));
			// There is no null check here. This step relies on step 0 having already created the
			// shadow before step 1 could lead here.
			joyDividerShadow.guiTexture.pixelInset = new Rect(joyDividerShadow.guiTexture.pixelInset.x, joyDividerShadow.guiTexture.pixelInset.y, joyDivider.guiTexture.pixelInset.width, joyDivider.guiTexture.pixelInset.height);
			// The exit stagger runs in reverse, with joyRestart and joySloMo leaving first.
			// joyLeft (offset 1.8) starts at timer 0.9 and reaches x = -1 at 1.4.
			joyLeft.transform.position = new Vector3(Mathf.Lerp(0.0795f, -1f, timer * 2f - 1.8f), 0.77f, 0f);
			joyUp.transform.position = new Vector3(Mathf.Lerp(0.1005f, -1f, timer * 2f - 1.5f), 0.66f, 0f);
			joyJump.transform.position = new Vector3(Mathf.Lerp(0.0354f, -1f, timer * 2f - 1.2f), 0.55f, 0f);
			joyCancel.transform.position = new Vector3(Mathf.Lerp(0.1445f, -1f, timer * 2f - 0.6f), 0.44f, 0f);
			joyRestart.transform.position = new Vector3(Mathf.Lerp(0.1312f, -1f, timer * 2f), 0.33f, 0f);
			joyExtraJump.transform.position = new Vector3(Mathf.Lerp(0.5396f, 1f, timer * 2f - 1.8f), 0.77f, 0f);
			joyMagnet.transform.position = new Vector3(Mathf.Lerp(0.6286f, 1f, timer * 2f - 1.2f), 0.66f, 0f);
			joyHelmet.transform.position = new Vector3(Mathf.Lerp(0.6448f, 1f, timer * 2f - 0.6f), 0.55f, 0f);
			joySloMo.transform.position = new Vector3(Mathf.Lerp(0.5615f, 1f, timer * 2f - 0.3f), 0.44f, 0f);
			
			// After 0.36 s, every label is off screen. The menu then switches to step 10 of the
			// settings menu with a fresh menuTime.
			if (timer > 1.8f)
			{
				menuType = "settings";
				menuStep = 10;
				menuTime = Time.time;
				menuSwish();
			}
		}
	}
}
