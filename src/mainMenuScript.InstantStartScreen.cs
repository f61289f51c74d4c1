/*
 * Runs the instant-start options screen as a three-phase state machine keyed on menuStep, using
 * the shared fields menuTime, timer, joyX, joyY and menuJoy to carry state between calls. In phase
 * 0 it fills two large option boxes and a small "off" box from the stored "instantStart"
 * preference, then slides them in while fading in the label. Phase 1 reads stick, key and touch
 * input to move a cursor and change that preference. Phase 2 slides everything back out and hands
 * control to the "settings" menu at step 10. PlayerPrefs holds the selected value; highlights read
 * it each frame, and a selection writes it and calls menuAction only when the value actually
 * changes.
 */
using UnityEngine;

public partial class mainMenuScript : MonoBehaviour {
	
	void instantStartScreen() {
		// The phases are separate ifs, not else-ifs, so a phase that sets the next menuStep lets
		// the next block run in the same call.
		if(menuStep == 0) {
			// Elapsed time is scaled by 5, so timer reaches 1 after 0.2 s and passes 1.4 after
			// 0.28 s; for example, 0.1 s elapsed gives 0.5.
			timer = ((Time.time-menuTime)*5);
			// Setup runs only while the label alpha is exactly zero; once the fade below raises
			// it, setup is skipped. Phase 2 fades the alpha back to zero for a later visit.
			if(label.guiTexture.color.a == 0.0f) {
				label.guiTexture.texture = buttons[23];
				
				// Integer math scales font size with screen height against a 480-pixel base; a
				// height of 720 gives 27*720/480 = 40 after truncation.
				instantText1.guiText.fontSize = Screen.height*27/480;
				instantText2.guiText.fontSize = Screen.height*27/480;
				instantTextSmall.guiText.fontSize = Screen.height*27/480;
				
				// These are the off-screen viewport starting points, the same values the slide-in
				// lerps below begin from.
				instantText1.transform.position = new Vector3(-0.238f,0.74f, 1.0f);
				instantText2.transform.position = new Vector3(1.238f,0.74f, 1.0f);
				instantTextSmall.transform.position = new Vector3(-0.238f,0.199f, 1.0f);
				// A value of 1 means Normal is on and 2 means Perfect is on. The active option
				// gets texture buttons[44] and the warm text colour. The others get buttons[43],
				// or buttons[45] for the small box, and the dark colour.
				if(PlayerPrefs.GetInt("instantStart") == 1) {
					instantText2.guiText.text = "Instant Start .Perfect.\n\nWhen you start a game it\nwill go straight to tle last\nlevel not completed 100%\n(3 coins and in time).\n\nTurn IS .Perfect. ON";
					instantTextSmall.guiText.text = "Turn Instant Start OFF";
					instantBox1.guiTexture.texture = buttons[44];
					instantText1.guiText.color = new Color(0.8275f,0.5922f,0.3569f, 1.0f);
					instantText1.guiText.text = "Instant Start .Normal.\n\nWhen you start a game it\nwill go straight to tle last\nunfinished level available.\nNo menu, no waiting.\n\nInstant Start .Normal. is ON";
					instantBox2.guiTexture.texture = buttons[43];
					instantText2.guiText.color = new Color(0.2118f,0.26666f,0.30196f, 1.0f);
					instantBoxSmall.guiTexture.texture = buttons[45];
					instantTextSmall.guiText.color = new Color(0.2118f,0.26666f,0.30196f, 1.0f);
				} else if (PlayerPrefs.GetInt("instantStart") == 2) {
					instantText1.guiText.text = "Instant Start .Normal.\n\nWhen you start a game it\nwill go straight to tle last\nunfinished level available.\nNo menu, no waiting.\n\nTurn IS .Normal. ON";
					instantTextSmall.guiText.text = "Turn Instant Start OFF";
					instantBox2.guiTexture.texture = buttons[44];
					instantText2.guiText.color = new Color(0.8275f,0.5922f,0.3569f, 1.0f);
					instantText2.guiText.text = "Instant Start .Perfect.\n\nWhen you start a game it\nwill go straight to tle last\nlevel not completed 100%\n(3 coins and in time).\n\nInstant Start .Perfect. is ON";
					instantBox1.guiTexture.texture = buttons[43];
					instantText1.guiText.color = new Color(0.2118f,0.26666f,0.30196f, 1.0f);
					instantBoxSmall.guiTexture.texture = buttons[45];
					instantTextSmall.guiText.color = new Color(0.2118f,0.26666f,0.30196f, 1.0f);
				} else {
					instantText1.guiText.text = "Instant Start .Normal.\n\nWhen you start a game it\nwill go straight to tle last\nunfinished level available.\nNo menu, no waiting.\n\nTurn IS .Normal. ON";
					instantText2.guiText.text = "Instant Start .Perfect.\n\nWhen you start a game it\nwill go straight to tle last\nlevel not completed 100%\n(3 coins and in time).\n\nTurn IS .Perfect. ON";
					instantBoxSmall.guiTexture.texture = buttons[46];
					instantTextSmall.guiText.color = new Color(0.8275f,0.5922f,0.3569f, 1.0f);
					instantTextSmall.guiText.text = "Instant Start is OFF";
					instantBox1.guiTexture.texture = buttons[43];
					instantText1.guiText.color = new Color(0.2118f,0.26666f,0.30196f, 1.0f);
					instantBox2.guiTexture.texture = buttons[43];
					instantText2.guiText.color = new Color(0.2118f,0.26666f,0.30196f, 1.0f);
					PlayerPrefs.SetInt("instantStart",0);
				}
				
				// Shadows are refreshed after the text and colour changes so they match the new
				// content.
				instantText1.GetComponent<guiTextShadow>().updateShadow(2, 0.0f, null);
				instantText2.GetComponent<guiTextShadow>().updateShadow(2, 0.0f, null);
				instantTextSmall.GetComponent<guiTextShadow>().updateShadow(2, 0.0f, null);
			}
			
			// Fades the label from alpha 0 to 0.5; Color.Lerp clamps timer to 1, so it holds at
			// 0.5.
			label.guiTexture.color = Color.Lerp(new Color(0.5f,0.5f,0.5f, 0.0f), new Color(0.5f,0.5f,0.5f, 0.5f), timer);
			
			// Each large box is 38/80 of the screen wide. On an 800-pixel screen, box 1 slides
			// from x -380 to 20 and box 2 from 800 to 400, each 380 wide.
			instantBox1.guiTexture.pixelInset = new Rect(Mathf.Lerp(-Screen.width*38/80,Screen.width*2/80,timer),Screen.height*144/480,Screen.width*38/80,Screen.height*24/48);
			instantBox2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width,Screen.width*4/8,timer),Screen.height*144/480,Screen.width*38/80,Screen.height*24/48);
			// The small box and its text use timer-0.4, and the lerp clamps the negative t to 0.
			// They stay off-screen until timer passes 0.4 and arrive at 1.4; at timer 0.9 they are
			// halfway.
			instantBoxSmall.guiTexture.pixelInset = new Rect(Mathf.Lerp(-Screen.width*38/80,Screen.width*21/80,timer-0.4f),-Screen.height*35/480,Screen.width*38/80,Screen.height*24/48);
			
			instantText1.transform.position = new Vector3(Mathf.Lerp(-0.238f, 0.262f, timer),0.74f, 1.0f);
			instantText2.transform.position = new Vector3(Mathf.Lerp(1.238f, 0.738f, timer),0.74f, 1.0f);
			instantTextSmall.transform.position = new Vector3(Mathf.Lerp(-0.238f, 0.5f, (timer-0.4f)),0.199f, 1.0f);
			
			// Input starts only after the delayed small box has fully arrived at timer 1.4.
			if(timer > 1.40f) {
				menuStep = 1;
				menuTime = Time.time;
			}
		} if(menuStep == 1) {
			// Resets button2 to its normal texture each frame; the touch loop below may swap in
			// buttons[7] while a touch is held.
			button2.guiTexture.texture = buttons[6];

			// Escape leaves on key release and keeps the cursor. The cancel button sets joyY to 5
			// and joyX to 1 before leaving; 5 matches no highlight branch.
			if(Input.GetKeyUp(KeyCode.Escape)) {
				menuTime = Time.time;
				menuStep = 2;
				menuSwish();
			} else if (Input.GetKeyDown(buttonConfig.bCancel)) {
				menuTime = Time.time;
				menuStep = 2;
				joyY = 5;
				joyX = 1;
				menuSwish();
			}
			
			// All items return to a neutral colour every frame, so only the item under the cursor
			// is tinted below.
			button2.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
			
			instantBox1.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
			instantBox2.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
			instantBoxSmall.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
			
			// Read once per frame for the highlight logic. The action branches re-read the
			// preference because a selection may change it.
			int instantStartValue = PlayerPrefs.GetInt("instantStart");
			
			// Both axes inside ±0.1 re-arm stick input. The stick must return near the centre
			// before it can step again, so holding it moves the cursor only once.
			if(Input.GetAxis(buttonConfig.VAxis)>-0.1f && Input.GetAxis(buttonConfig.VAxis)<0.1f && Input.GetAxis(buttonConfig.HAxis)>-0.1f && Input.GetAxis(buttonConfig.HAxis)<0.1f) {
				menuJoy = false;
			}
			
			// Rows run from 1 to 3: the option boxes, the off box, then the back button. A
			// positive vertical axis raises joyY. The else-if chain allows only one move per
			// frame.
			if(!menuJoy && Input.GetAxis(buttonConfig.VAxis) > 0.9f && joyY<3) {
				joyY++;
				menuJoy = true;
				menuMove();
			} else if (!menuJoy && Input.GetAxis(buttonConfig.VAxis) < -0.9f && joyY>1) {
				joyY--;
				menuJoy = true;
				menuMove();
			} else if(!menuJoy && Input.GetAxis(buttonConfig.HAxis) > 0.9f && joyX<2) {
				joyX++;
				menuJoy = true;
				if(joyY==1) {
					menuMove();
				}
			} else if (!menuJoy && Input.GetAxis(buttonConfig.HAxis) < -0.9f && joyX>1) {
				joyX--;
				menuJoy = true;
				if(joyY==1) {
					menuMove();
				}
			}
			
			// The cursor item is tinted bright red (1.0) if it is the current setting, and dim red
			// (0.5) otherwise.
			if(joyY == 1) {
				if(joyX == 1) {
					if(instantStartValue == 1) {
						instantBox1.guiTexture.color = new Color(1.0f, 0.25f, 0.25f, 0.5f);
					} else {
						instantBox1.guiTexture.color = new Color(0.5f, 0.25f, 0.25f, 0.5f);
					}
				} else {
					if(instantStartValue == 2) {
						instantBox2.guiTexture.color = new Color(1.0f, 0.25f, 0.25f, 0.5f);
					} else {
						instantBox2.guiTexture.color = new Color(0.5f, 0.25f, 0.25f, 0.5f);
					}
				}
			} else if (joyY == 2) {
				if(instantStartValue == 0) {
					instantBoxSmall.guiTexture.color = new Color(1.0f, 0.25f, 0.25f, 0.5f);
				} else {
					instantBoxSmall.guiTexture.color = new Color(0.5f, 0.25f, 0.25f, 0.5f);
				}
			} else if (joyY == 3) {
				// On row 3, the back button is shown at full alpha instead of being tinted.
				button2.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 1.0f);
			}
			
			// A selection always repaints the three items. The check before each write means
			// menuAction and the save happen only when the value changes, so reselecting the
			// current option stays silent.
			if(Input.GetKeyDown(buttonConfig.bAction)) {
				if(joyY == 1) {
					if(joyX == 1) {
						instantBox1.guiTexture.texture = buttons[44];
						instantText1.guiText.color = new Color(0.8275f,0.5922f,0.3569f, 1.0f);
						instantText1.guiText.text = "Instant Start .Normal.\n\nWhen you start a game it\nwill go straight to tle last\nunfinished level available.\nNo menu, no waiting.\n\nInstant Start .Normal. is ON";
						instantBox2.guiTexture.texture = buttons[43];
						instantText2.guiText.color = new Color(0.2118f,0.26666f,0.30196f, 1.0f);
						instantText2.guiText.text = "Instant Start .Perfect.\n\nWhen you start a game it\nwill go straight to tle last\nlevel not completed 100%\n(3 coins and in time).\n\nTurn IS .Perfect. ON";
						instantBoxSmall.guiTexture.texture = buttons[45];
						instantTextSmall.guiText.color = new Color(0.2118f,0.26666f,0.30196f, 1.0f);
						instantTextSmall.guiText.text = "Turn Instant Start OFF";
						if(PlayerPrefs.GetInt("instantStart") != 1) {
							menuAction();
							PlayerPrefs.SetInt("instantStart",1);
						}
						instantText1.GetComponent<guiTextShadow>().updateShadow(2, 0.0f, null);
						instantText2.GetComponent<guiTextShadow>().updateShadow(2, 0.0f, null);
						instantTextSmall.GetComponent<guiTextShadow>().updateShadow(2, 0.0f, null);
					} else {
						instantBox1.guiTexture.texture = buttons[43];
						instantText1.guiText.color = new Color(0.2118f,0.26666f,0.30196f, 1.0f);
						instantText1.guiText.text = "Instant Start .Normal.\n\nWhen you start a game it\nwill go straight to tle last\nunfinished level available.\nNo menu, no waiting.\n\nTurn IS .Normal. ON";
						instantBox2.guiTexture.texture = buttons[44];
						instantText2.guiText.color = new Color(0.8275f,0.5922f,0.3569f, 1.0f);
						instantText2.guiText.text = "Instant Start .Perfect.\n\nWhen you start a game it\nwill go straight to tle last\nlevel not completed 100%\n(3 coins and in time).\n\nInstant Start .Perfect. is ON";
						instantBoxSmall.guiTexture.texture = buttons[45];
						instantTextSmall.guiText.color = new Color(0.2118f,0.26666f,0.30196f, 1.0f);
						instantTextSmall.guiText.text = "Turn Instant Start OFF";
						if(PlayerPrefs.GetInt("instantStart") != 2) {
							menuAction();
							PlayerPrefs.SetInt("instantStart",2);
						}
						instantText1.GetComponent<guiTextShadow>().updateShadow(2, 0.0f, null);
						instantText2.GetComponent<guiTextShadow>().updateShadow(2, 0.0f, null);
						instantTextSmall.GetComponent<guiTextShadow>().updateShadow(2, 0.0f, null);
					}
				} else if (joyY == 2) {
					instantBox1.guiTexture.texture = buttons[43];
					instantText1.guiText.color = new Color(0.2118f,0.26666f,0.30196f, 1.0f);
					instantText1.guiText.text = "Instant Start .Normal.\n\nWhen you start a game it\nwill go straight to tle last\nunfinished level available.\nNo menu, no waiting.\n\nTurn IS .Normal. ON";
					instantBox2.guiTexture.texture = buttons[43];
					instantText2.guiText.color = new Color(0.2118f,0.26666f,0.30196f, 1.0f);
					instantText2.guiText.text = "Instant Start .Perfect.\n\nWhen you start a game it\nwill go straight to tle last\nlevel not completed 100%\n(3 coins and in time).\n\nTurn IS .Perfect. ON";
					instantBoxSmall.guiTexture.texture = buttons[46];
					instantTextSmall.guiText.color = new Color(0.8275f,0.5922f,0.3569f, 1.0f);
					instantTextSmall.guiText.text = "Instant Start is OFF";
					if(PlayerPrefs.GetInt("instantStart") != 0) {
						menuAction();
						PlayerPrefs.SetInt("instantStart",0);
					}
					instantText1.GetComponent<guiTextShadow>().updateShadow(2, 0.0f, null);
					instantText2.GetComponent<guiTextShadow>().updateShadow(2, 0.0f, null);
					instantTextSmall.GetComponent<guiTextShadow>().updateShadow(2, 0.0f, null);
				} else if (joyY == 3) {
					button2.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
					menuTime = Time.time;
					menuStep = 2;
					joyY = 5;
					joyX = 1;
					menuSwish();
				}
			}
			
			// Each touch is tested every frame against the items' pixelInset rectangles, in screen
			// pixels. This test is made in every touch phase, not just on release.
			for (var i = 0; i < Input.touchCount; ++i){
				// The back button area is anything right of button2's inset x and below 130/480 of
				// the screen height. A touch there only shows the pressed texture; leaving happens
				// on release, further down.
				if(Input.GetTouch(i).position.x > button2.guiTexture.pixelInset.x) {
					if(Input.GetTouch(i).position.y < (Screen.height*130/480)) {
						button2.guiTexture.texture = buttons[7];
						
					}
				}
				
				// A point inside box 1 selects Normal. Holding the touch repaints every frame, but
				// menuAction fires once because of the stored-value check.
				if(Input.GetTouch(i).position.x > instantBox1.guiTexture.pixelInset.x) {
					if(Input.GetTouch(i).position.y > instantBox1.guiTexture.pixelInset.y) {
						if(Input.GetTouch(i).position.x < (instantBox1.guiTexture.pixelInset.x + instantBox1.guiTexture.pixelInset.width)) {
							if(Input.GetTouch(i).position.y < (instantBox1.guiTexture.pixelInset.y + instantBox1.guiTexture.pixelInset.height)) {
								instantBox1.guiTexture.texture = buttons[44];
								instantText1.guiText.color = new Color(0.8275f,0.5922f,0.3569f, 1.0f);
								instantText1.guiText.text = "Instant Start .Normal.\n\nWhen you start a game it\nwill go straight to tle last\nunfinished level available.\nNo menu, no waiting.\n\nInstant Start .Normal. is ON";
								instantBox2.guiTexture.texture = buttons[43];
								instantText2.guiText.color = new Color(0.2118f,0.26666f,0.30196f, 1.0f);
								instantText2.guiText.text = "Instant Start .Perfect.\n\nWhen you start a game it\nwill go straight to tle last\nlevel not completed 100%\n(3 coins and in time).\n\nTurn IS .Perfect. ON";
								instantBoxSmall.guiTexture.texture = buttons[45];
								instantTextSmall.guiText.color = new Color(0.2118f,0.26666f,0.30196f, 1.0f);
								instantTextSmall.guiText.text = "Turn Instant Start OFF";
								if(PlayerPrefs.GetInt("instantStart") != 1) {
									menuAction();
									PlayerPrefs.SetInt("instantStart",1);
								}
								instantText1.GetComponent<guiTextShadow>().updateShadow(2, 0.0f, null);
								instantText2.GetComponent<guiTextShadow>().updateShadow(2, 0.0f, null);
								instantTextSmall.GetComponent<guiTextShadow>().updateShadow(2, 0.0f, null);
							}
						}
					}
				}
				
				// Same hit test and result for box 2, which selects Perfect.
				if(Input.GetTouch(i).position.x > instantBox2.guiTexture.pixelInset.x) {
					if(Input.GetTouch(i).position.y > instantBox2.guiTexture.pixelInset.y) {
						if(Input.GetTouch(i).position.x < (instantBox2.guiTexture.pixelInset.x + instantBox2.guiTexture.pixelInset.width)) {
							if(Input.GetTouch(i).position.y < (instantBox2.guiTexture.pixelInset.y + instantBox2.guiTexture.pixelInset.height)) {
								instantBox1.guiTexture.texture = buttons[43];
								instantText1.guiText.color = new Color(0.2118f,0.26666f,0.30196f, 1.0f);
								instantText1.guiText.text = "Instant Start .Normal.\n\nWhen you start a game it\nwill go straight to tle last\nunfinished level available.\nNo menu, no waiting.\n\nTurn IS .Normal. ON";
								instantBox2.guiTexture.texture = buttons[44];
								instantText2.guiText.color = new Color(0.8275f,0.5922f,0.3569f, 1.0f);
								instantText2.guiText.text = "Instant Start .Perfect.\n\nWhen you start a game it\nwill go straight to tle last\nlevel not completed 100%\n(3 coins and in time).\n\nInstant Start .Perfect. is ON";
								instantBoxSmall.guiTexture.texture = buttons[45];
								instantTextSmall.guiText.color = new Color(0.2118f,0.26666f,0.30196f, 1.0f);
								instantTextSmall.guiText.text = "Turn Instant Start OFF";
								if(PlayerPrefs.GetInt("instantStart") != 2) {
									menuAction();
									PlayerPrefs.SetInt("instantStart",2);
								}
								instantText1.GetComponent<guiTextShadow>().updateShadow(2, 0.0f, null);
								instantText2.GetComponent<guiTextShadow>().updateShadow(2, 0.0f, null);
								instantTextSmall.GetComponent<guiTextShadow>().updateShadow(2, 0.0f, null);
							}
						}
					}
				}
				
				// The small box uses a fixed vertical band from 4/48 to 12/48 of the screen height
				// instead of its inset y, which is negative. At a height of 480, the band is
				// 40..120 pixels while the inset spans -35..205.
				if(Input.GetTouch(i).position.x > instantBoxSmall.guiTexture.pixelInset.x) {
					if(Input.GetTouch(i).position.y > ((Screen.height*4/48))) {
						if(Input.GetTouch(i).position.x < (instantBoxSmall.guiTexture.pixelInset.x + instantBoxSmall.guiTexture.pixelInset.width)) {
							if(Input.GetTouch(i).position.y < ((Screen.height*12/48))) {
								instantBox1.guiTexture.texture = buttons[43];
								instantText1.guiText.color = new Color(0.2118f,0.26666f,0.30196f, 1.0f);
								instantText1.guiText.text = "Instant Start .Normal.\n\nWhen you start a game it\nwill go straight to tle last\nunfinished level available.\nNo menu, no waiting.\n\nTurn IS .Normal. ON";
								instantBox2.guiTexture.texture = buttons[43];
								instantText2.guiText.color = new Color(0.2118f,0.26666f,0.30196f, 1.0f);
								instantText2.guiText.text = "Instant Start .Perfect.\n\nWhen you start a game it\nwill go straight to tle last\nlevel not completed 100%\n(3 coins and in time).\n\nTurn IS .Perfect. ON";
								instantBoxSmall.guiTexture.texture = buttons[46];
								instantTextSmall.guiText.color = new Color(0.8275f,0.5922f,0.3569f, 1.0f);
								instantTextSmall.guiText.text = "Instant Start is OFF";
								if(PlayerPrefs.GetInt("instantStart") != 0) {
									menuAction();
									PlayerPrefs.SetInt("instantStart",0);
								}
								instantText1.GetComponent<guiTextShadow>().updateShadow(2, 0.0f, null);
								instantText2.GetComponent<guiTextShadow>().updateShadow(2, 0.0f, null);
								instantTextSmall.GetComponent<guiTextShadow>().updateShadow(2, 0.0f, null);
							}
						}
					}
				}
				
				// Leaving happens only when a touch in the back area ends, so holding shows the
				// pressed state first. joyX and joyY are not reset on this path.
				if (Input.GetTouch(i).phase == TouchPhase.Ended) {
					if(Input.GetTouch(i).position.x > button2.guiTexture.pixelInset.x) {
						if(Input.GetTouch(i).position.y < (Screen.height*130/480)) {
							menuStep = 2;
							menuTime = Time.time;
							menuSwish();
						}
					}
				}
			}
		} if(menuStep == 2) {
			// Exit mirrors entry in reverse order: the small box moves immediately, and the large
			// boxes wait until timer passes 0.4.
			timer = ((Time.time-menuTime)*5);
			
			// Fades the label from 0.5 back to 0, which lets the setup guard in phase 0 run again
			// on a later visit.
			label.guiTexture.color = Color.Lerp(new Color(0.5f,0.5f,0.5f, 0.5f), new Color(0.5f,0.5f,0.5f, 0.0f), timer);
			
			instantBox1.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*2/80,-Screen.width*38/80,timer-0.4f),Screen.height*144/480,Screen.width*38/80,Screen.height*24/48);
			instantBox2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*4/8,Screen.width,timer-0.4f),Screen.height*144/480,Screen.width*38/80,Screen.height*24/48);
			instantBoxSmall.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*21/80,-Screen.width*38/80,timer),-Screen.height*35/480,Screen.width*38/80,Screen.height*24/48);
			
			instantText1.transform.position = new Vector3(Mathf.Lerp(0.262f, -0.238f, timer-0.4f),0.74f, 1.0f);
			instantText2.transform.position = new Vector3(Mathf.Lerp(0.738f, 1.238f, timer-0.4f),0.74f, 1.0f);
			instantTextSmall.transform.position = new Vector3(Mathf.Lerp(0.5f, -0.238f, timer),0.199f, 1.0f);
			
			// After 0.28 s everything is off-screen. The menu switches to "settings" at step 10,
			// and menuTime is reset so that screen's timer starts from zero.
			if(timer > 1.40f) {
				menuType = "settings";
				menuStep = 10;
				menuTime = Time.time;
				menuSwish();
			}
		}
	}
}
