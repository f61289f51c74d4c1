/*
 * Runs the help submenu as a state machine keyed on menuStep. A list of three entries, moved
 * through with the axes, action and cancel buttons or touch, leads to one of three pages:
 * scrolling help text (steps 11–13), statistics (21–24) or performance settings (31–33). Each
 * stage is built into the shared temporary field when that field is null, animated with timer
 * (which reaches 1 after 0.2 s of menuTime) and destroyed before the next stage. Leaving a page
 * sets step 100, which rebuilds the list with the last row still highlighted. Leaving the list
 * sets menuType back to main.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public partial class mainMenuScript : MonoBehaviour {

	/// <summary>
	/// One call does only a small slice of the flow, so animations advance across repeated calls.
	/// The step blocks are separate ifs, not else-ifs, so a block that changes menuStep lets any
	/// later block for the new step run in the same call.
	/// </summary>
	void helpScreen ()
	{

		// Steps 0, 50, 60 and 100 all enter the list: the first call builds it and later calls
		// animate it. Only step 100 keeps the previous cursor row, and only step 0 slides the back
		// button in.
		if (menuStep == 0 || menuStep == 50 || menuStep == 60 || menuStep == 100) {

			// Unity's overloaded null check also treats a destroyed object as null, so the call
			// after a page has been destroyed lands here and rebuilds the list.
			if (temporary == null) {

				// The group's name doubles as a marker: the else branch animates only while
				// temporary is this group, not an object left over from another step.
				temporary = new GameObject ("helpGroup");
				temporary.transform.position = Vector3.zero;

				// Entries sit in viewport coordinates at x 0.1 and y 0.62, 0.37 and 0.12, and the
				// touch bands in step 1 are laid around those heights. Font size is 7/48 of the
				// screen height, for example 70 on a 480 pixel tall screen.
				GameObject tmp = Instantiate (yellowInstance, new Vector3 (0.1f, 0.62f, 0.0f), Quaternion.identity) as GameObject;
				tmp.name = "gameplay";
				tmp.transform.parent = temporary.transform;
				tmp.guiText.text = "Gameplay";
				tmp.guiText.anchor = TextAnchor.MiddleLeft;
				tmp.guiText.fontSize = Screen.height * 7 / 48;
				tmp.GetComponent<guiTextShadow>().updateShadow (0, 0.0f, null);
				

				// On the way back from a page (step 100), the entry that was open is drawn in the
				// highlight colour 0.996, 0.227, 0. The colour 0.996, 0.667, 0 is the one given to
				// an entry when it loses the highlight.
				if (menuStep == 100 && joyY == 1) {
					tmp.guiText.color = new Color (0.996f, 0.227f, 0.0f, 1.0f);
				}

				tmp = Instantiate (yellowInstance, new Vector3 (0.1f, 0.37f, 0.0f), Quaternion.identity) as GameObject;
				tmp.name = "statistics";
				tmp.transform.parent = temporary.transform;
				tmp.guiText.text = "Statistics";
				tmp.guiText.anchor = TextAnchor.MiddleLeft;
				tmp.guiText.fontSize = Screen.height * 7 / 48;
				tmp.GetComponent<guiTextShadow>().updateShadow (0, 0.0f, null);

				if (menuStep == 100 && joyY == 2) {
					tmp.guiText.color = new Color (0.996f, 0.227f, 0.0f, 1.0f);
				}

				tmp = Instantiate (yellowInstance, new Vector3 (0.1f, 0.12f, 0.0f), Quaternion.identity) as GameObject;
				tmp.name = "performance";
				tmp.transform.parent = temporary.transform;
				tmp.guiText.text = "Performance";
				tmp.guiText.anchor = TextAnchor.MiddleLeft;
				tmp.guiText.fontSize = Screen.height * 7 / 48;
				tmp.GetComponent<guiTextShadow>().updateShadow (0, 0.0f, null);

				if (menuStep == 100 && joyY == 3) {
					tmp.guiText.color = new Color (0.996f, 0.227f, 0.0f, 1.0f);
				}

				// The children are placed with the parent at the origin, then the whole group is
				// moved one unit left so the slide-in starts off screen.
				temporary.transform.position = new Vector3 (-1.0f, 0.0f, 0.0f);

				menuTime = Time.time;

			} else if (temporary.name == "helpGroup") {

				// Multiplying by 5 makes timer reach 1 after 0.2 seconds. Mathf.Lerp and
				// Color.Lerp clamp t, so later calls hold the end value.
				timer = (Time.time - menuTime)*5.0f;

				if (temporary) {
					temporary.transform.position = new Vector3 (Mathf.Lerp (-1.0f, 0.0f, timer), 0.0f, 0.0f);
				}


				label.guiTexture.texture = buttons [22];
				button2.guiTexture.texture = buttons [6];

				// At step 100 the label is already showing, so its fade-in is skipped.
				if (menuStep != 100) {
					label.guiTexture.color = Color.Lerp (new Color (0.5f, 0.5f, 0.5f, 0.0f), new Color (0.5f, 0.5f, 0.5f, 0.5f), timer);
				}

				if (menuStep == 0) {
					// Slides the back button in from the right edge. With an 800 pixel wide screen
					// and a 160 pixel wide inset, its x goes from 800 to 640.
					button2.guiTexture.pixelInset = new Rect (Mathf.Lerp (Screen.width, Screen.width - button2.guiTexture.pixelInset.width, timer), 0, button2.guiTexture.pixelInset.width, button2.guiTexture.pixelInset.height);
				}
			
				// After 0.2 s the list becomes interactive. A fresh entry puts the cursor on joyX
				// 1 with no row selected. At step 100 the returned joyX and joyY are kept, so
				// navigation resumes on the highlighted row.
				if (timer > 1.0f) {
					if (menuStep != 100) {
						joyX = 1;
						joyY = 0;
					}
					menuStep = 1;
					menuTime = Time.time;
				}
			
			}
		
		}
	
	
		// Step 1 is the interactive list. joyX 1 is the entry column and joyX 2 the back button.
		// joyY 0 means no entry is selected, and 1 to 3 pick gameplay, statistics and performance.
		if (menuStep == 1) {

			// The texture is reset on every call; below, texture 7 is put back only while the back
			// button is selected or touched.
			button2.guiTexture.texture = buttons [6];
		
			// menuJoy allows one move per stick push. It clears only when both axes are back
			// inside the ±0.1 dead zone, and a move needs an axis beyond ±0.9 while it is clear.
			if (Input.GetAxis (buttonConfig.VAxis) > -0.1f && Input.GetAxis (buttonConfig.VAxis) < 0.1f && Input.GetAxis (buttonConfig.HAxis) > -0.1f && Input.GetAxis (buttonConfig.HAxis) < 0.1f) {
				menuJoy = false;
			}
		
		
			// A positive vertical axis raises joyY, up to 3, selecting the next entry lower on
			// screen. With joyX at 2 joyY stays put, but the latch is still set.
			if (menuJoy == false && Input.GetAxis (buttonConfig.VAxis) > 0.9f && joyY < 3) {
				if (joyX == 1) {
					menuMove ();
					joyY++;
				}
			
				// The newly selected entry gets the highlight colour and the entry above it goes
				// back to the normal colour.
				if (joyX == 1 && joyY == 1) {
					GameObject tmp = GameObject.Find ("gameplay");
					tmp.guiText.color = new Color (0.996f, 0.227f, 0.0f, 1.0f);
				} else if (joyX == 1 && joyY == 2) {
					GameObject tmp = GameObject.Find ("statistics");
					tmp.guiText.color = new Color (0.996f, 0.227f, 0.0f, 1.0f);
					tmp = GameObject.Find ("gameplay");
					tmp.guiText.color = new Color (0.996f, 0.667f, 0.0f, 1.0f);
				} else if (joyX == 1 && joyY == 3) {
					GameObject tmp = GameObject.Find ("performance");
					tmp.guiText.color = new Color (0.996f, 0.227f, 0.0f, 1.0f);
					tmp = GameObject.Find ("statistics");
					tmp.guiText.color = new Color (0.996f, 0.667f, 0.0f, 1.0f);
				}
			
				menuJoy = true;
			
			
			} else if (menuJoy == false && Input.GetAxis (buttonConfig.VAxis) < -0.9f && joyY > 1) {
				// The opposite direction lowers joyY, down to 1, highlighting the new row and
				// restoring the one below it.
				if (joyX == 1) {
					menuMove ();
					joyY--;
				}
			
				if (joyX == 1 && joyY == 1) {
					GameObject tmp = GameObject.Find ("gameplay");
					tmp.guiText.color = new Color (0.996f, 0.227f, 0.0f, 1.0f);
					tmp = GameObject.Find ("statistics");
					tmp.guiText.color = new Color (0.996f, 0.667f, 0.0f, 1.0f);
				} else if (joyX == 1 && joyY == 2) {
					GameObject tmp = GameObject.Find ("statistics");
					tmp.guiText.color = new Color (0.996f, 0.227f, 0.0f, 1.0f);
					tmp = GameObject.Find ("performance");
					tmp.guiText.color = new Color (0.996f, 0.667f, 0.0f, 1.0f);
				}
			
				menuJoy = true;
			} else if (menuJoy == false && Input.GetAxis (buttonConfig.HAxis) > 0.9f && joyX < 2) {
				// Moving right puts the cursor on the back button. The current row keeps its joyY
				// but returns to the normal colour, so moving left again can restore it.
				joyX+=1;
			
				if (joyY == 1) {
					GameObject tmp = GameObject.Find ("gameplay");
					tmp.guiText.color = new Color (0.996f, 0.667f, 0.0f, 1.0f);
				} else if (joyY == 2) {
					GameObject tmp = GameObject.Find ("statistics");
					tmp.guiText.color = new Color (0.996f, 0.667f, 0.0f, 1.0f);
				} else if (joyY == 3) {
					GameObject tmp = GameObject.Find ("performance");
					tmp.guiText.color = new Color (0.996f, 0.667f, 0.0f, 1.0f);
				}
			
				menuJoy = true;
				menuMove ();
			} else if (menuJoy == false && Input.GetAxis (buttonConfig.HAxis) < -0.9f && joyX > 1) {
				// Moving left from the back button re-highlights the row still stored in joyY.
				joyX-=1;

				if (joyY == 1) {
					GameObject tmp = GameObject.Find ("gameplay");
					tmp.guiText.color = new Color (0.996f, 0.227f, 0.0f, 1.0f);
				} else if (joyY == 2) {
					GameObject tmp = GameObject.Find ("statistics");
					tmp.guiText.color = new Color (0.996f, 0.227f, 0.0f, 1.0f);
				} else if (joyY == 3) {
					GameObject tmp = GameObject.Find ("performance");
					tmp.guiText.color = new Color (0.996f, 0.227f, 0.0f, 1.0f);
				}
			
				menuJoy = true;
				menuMove ();
			}
			
			// While the back button is selected it shows texture 7, the same texture a touch on it
			// shows.
			if (joyX == 2) {
				button2.guiTexture.texture = buttons [7];
			}
		
			// Escape, the cancel button and action on the back button all start the exit of step
			// 2. They differ only in the joyX left behind: 0 for Escape and touch, 3 for cancel
			// and action.
			if (Input.GetKeyUp (KeyCode.Escape)) {
				menuTime = Time.time;
				menuStep = 2;
				joyX = 0;
				joyY = 0;
				menuSwish ();
			} else if (Input.GetKeyDown (buttonConfig.bCancel)) {
				menuTime = Time.time;
				menuStep = 2;
				joyX = 3;
				joyY = 0;
				menuSwish ();
			} else if (Input.GetKeyDown (buttonConfig.bAction) && joyY > 0) {
			
				// Action needs a selected row (joyY above 0). On the entry column it goes to step
				// 10, 20 or 30 for rows 1, 2 and 3. With joyX 2 it leaves the same way as cancel.
				if (joyX == 1) {
					if (joyY == 1) {
						menuStep = 10;
						menuTime = Time.time;
						menuSwish ();
					} else if (joyY == 2) {
						menuStep = 20;
						menuTime = Time.time;
						menuSwish ();
					} else if (joyY == 3) {
						menuStep = 30;
						menuTime = Time.time;
						menuSwish ();
					}
				} else {
					joyX = 3;
					joyY = 0;
					menuStep = 2;
					menuTime = Time.time;
					menuSwish ();
				}
			
			}

			// Touch positions are in screen pixels with y counted from the bottom. The back button
			// region lies right of its inset's left edge and below 13/48 of the height, 130 pixels
			// on a 480 pixel tall screen.
			for (int i = 0; i < Input.touchCount; i++) {

				if (Input.GetTouch (i).position.x > button2.guiTexture.pixelInset.x) {
					if (Input.GetTouch (i).position.y < (Screen.height) * 13 / 48) {
					
						button2.guiTexture.texture = buttons [7];
					
					}
				}

				// Only a released touch acts, and it acts at the position where the finger lifted.
				if (Input.GetTouch(i).phase == TouchPhase.Ended) {

					if (Input.GetTouch(i).position.x > button2.guiTexture.pixelInset.x) {
						if (Input.GetTouch(i).position.y < (Screen.height)*130/480) {
						
							joyX = 0;
							joyY = 0;
							menuStep = 2;
							menuTime = Time.time;
							menuSwish ();
						
						}
					} 

					// Left of the back button and right of 70/800 of the width, the height bands
					// 280–380, 160–280 and 40–160 out of 480 pick gameplay, statistics and
					// performance. On a 480 pixel screen the entries at 0.62, 0.37 and 0.12 sit at
					// 298, 178 and 58 pixels, one inside each band.
					if (Input.GetTouch(i).position.x < button2.guiTexture.pixelInset.x) {
						if (Input.GetTouch(i).position.x > Screen.width * 70 / 800) {
							
							if (Input.GetTouch(i).position.y < (Screen.height)*380/480) {
								if (Input.GetTouch(i).position.y > (Screen.height)*280/480) {
									
									// Touch selects directly, without going through joyY, and
									// highlights the entry before the list slides out.
									GameObject tmp = GameObject.Find("gameplay");
									tmp.guiText.color = new Color (0.996f, 0.227f, 0.0f, 1.0f);
									menuStep = 10;
									menuTime = Time.time;
									menuSwish ();

								}
							}
							
							if (Input.GetTouch(i).position.y < (Screen.height)*280/480) {
								if (Input.GetTouch(i).position.y > (Screen.height)*160/480) {
									
									
									GameObject tmp = GameObject.Find("statistics");
									tmp.guiText.color = new Color (0.996f, 0.227f, 0.0f, 1.0f);
									menuStep = 20;
									menuTime = Time.time;
									menuSwish ();
									
								}
							}
							
							if (Input.GetTouch(i).position.y < (Screen.height)*160/480) {
								if (Input.GetTouch(i).position.y > (Screen.height)*40/480) {
									
									
									GameObject tmp = GameObject.Find("performance");
									tmp.guiText.color = new Color (0.996f, 0.227f, 0.0f, 1.0f);
									menuStep = 30;
									menuTime = Time.time;
									menuSwish ();
									
								}
							}
							
						}
					}
				}
			}


		
		}
	
	
		// Step 2 leaves the list over 0.4 s. The label fades and the back button and group slide
		// out during the first 0.2 s. The background alpha is driven by timer minus 1, so it fades
		// from 0.5 to 0 only in the second 0.2 s.
		if (menuStep == 2) {
		
			timer = (Time.time - menuTime)*5.0f;
			label.guiTexture.color = Color.Lerp (new Color (0.5f, 0.5f, 0.5f, 0.5f), new Color (0.5f, 0.5f, 0.5f, 0.0f), timer);

			menuBG.guiTexture.color = new Color (menuBG.guiTexture.color.r, menuBG.guiTexture.color.g, menuBG.guiTexture.color.b, Mathf.Lerp (0.5f, 0.0f, timer-1.0f));

			button2.guiTexture.pixelInset = new Rect (Mathf.Lerp (Screen.width - button2.guiTexture.pixelInset.width, Screen.width, timer), 0, button2.guiTexture.pixelInset.width, button2.guiTexture.pixelInset.height);
			
			if (temporary) {
				temporary.transform.position = new Vector3 (Mathf.Lerp (0.0f, -1.0f, timer), 0.0f, 0.0f);
			}
			
			// menuType is set back to main with step 11. In this same call the step 11 block below
			// still sees helpGroup, because Destroy only takes effect at the end of the frame, and
			// it leaves the group alone.
			if (timer > 2.0f) {
				
				Destroy (temporary);
				
				button2.guiTexture.texture = buttons [8];
				
				menuType = "main";
				menuStep = 11;
				menuTime = Time.time;
				menuSwish ();
				
			}
		
		}
	
	
		// Steps 10, 20 and 30 slide the list out to the left before the chosen page is built.
		if (menuStep == 10 || menuStep == 20 || menuStep == 30) {
		
			timer = (Time.time - menuTime)*5.0f;

			if (temporary) {
				temporary.transform.position = new Vector3 (Mathf.Lerp (0.0f, -1.0f, timer), 0.0f, 0.0f);
			}
		
			// The help and statistics pages draw overlay texture 61, faded in to alpha 0.5; the
			// texture is assigned only when it differs. The performance page has no overlay, which
			// is why only steps 13 and 24 clear its alpha.
			if (menuStep == 10 || menuStep == 20) {
				if (menuBGoverlay.guiTexture.texture != buttons [61]) {
					menuBGoverlay.guiTexture.texture = buttons [61];
				}

			menuBGoverlay.guiTexture.color = new Color (menuBGoverlay.guiTexture.color.r, menuBGoverlay.guiTexture.color.g, menuBGoverlay.guiTexture.color.b, Mathf.Lerp (0.0f, 0.5f, timer));
			}

			// After 0.2 s each step n moves to n + 1. Its page is built on a later call, once the
			// destroyed list reads as null.
			if (timer > 1.0f) {
			
				Destroy (temporary);
			
				if (menuStep == 10) {
					menuStep = 11;
				} else if (menuStep == 20) {
					menuStep = 21;
				} else {
					menuStep = 31;
				}

				menuTime = Time.time;
			}

		}
	
	
		// Step 11 builds the help page as a single text object holding helpText.text, then raises
		// it into place.
		if (menuStep == 11) {
		
			if (temporary == null) {
				// Sizes scale with the screen width: on an 800 pixel wide screen the font is 26
				// and tab stops are 20 pixels.
				temporary = Instantiate (yellowInstance, new Vector3 (0.0f, 0.0f, -0.75f), Quaternion.identity) as GameObject;
				temporary.name = "gameplay";
			
				temporary.guiText.text = helpText.text;
				temporary.guiText.tabSize = Screen.width * 2/80;
				temporary.guiText.anchor = TextAnchor.UpperLeft;
				temporary.guiText.lineSpacing = 0.4f;
				temporary.guiText.fontSize = Screen.width * 26/800;

				temporary.GetComponent<guiTextShadow>().updateShadow (0, 0.0f, null);
				
				menuSwish(); 
				menuTime = Time.time;
			} else if (temporary.name == "gameplay") {
			
				// Over 0.2 s the text rises from y 0 to 0.82 at x 0.05. It is anchored upper-left,
				// so y is the top edge of the text.
				timer = (Time.time - menuTime)*5.0f;
				temporary.transform.position = new Vector3 (0.05f, Mathf.Lerp (0.0f, 0.82f, timer), -0.75f);
				
				if (timer > 1.0f) {
					
					menuStep = 12;
					menuTime = Time.time;
					joyX = 1;
					joyY = 0;
				}
			
			}
		}
	
		// Step 12 lets the help text be scrolled and waits for a way back.
		if (menuStep == 12) {
			
			button2.guiTexture.texture = buttons [6];
			
			// The text is copied from helpText on every call, so changes to that source appear
			// without rebuilding the page.
			temporary.guiText.text = helpText.text;
			
			// Escape and a touch on back return with joyY 0, so no list row is highlighted. Cancel
			// returns with joyY 1, which highlights gameplay again.
			if (Input.GetKeyUp (KeyCode.Escape)) {
				menuTime = Time.time;
				menuStep = 13;
				menuSwish ();
				joyX = 1;
				joyY = 0;
				menuSwish ();
			}
			
			if (Input.GetKeyDown (buttonConfig.bCancel)) {
				menuTime = Time.time;
				menuStep = 13;
				joyX = 1;
				joyY = 1;
				menuSwish ();
			}
			

			// The stick scrolls only past ±0.9, by axis/150 per call, about 0.0067 units at full
			// tilt. Only the lower limit is enforced: 0.82, the starting position.
			if (Input.GetAxis (buttonConfig.VAxis) < -0.9f || Input.GetAxis (buttonConfig.VAxis) > 0.9f) {
				temporary.transform.position += new Vector3 (0.0f, Input.GetAxis (buttonConfig.VAxis) / 150.0f, 0.0f);
				if (temporary.transform.position.y < 0.82f) {
					temporary.transform.position = new Vector3 (0.05f, 0.82f, -0.75f);
				}
				
			}
			
			
			
			for (int i = 0; i < Input.touchCount; i++) {
				if (Input.GetTouch (i).position.x > button2.guiTexture.pixelInset.x) {
					if (Input.GetTouch (i).position.y < (Screen.height) * 13 / 48) {
						button2.guiTexture.texture = buttons [7];
					}
				}
				
				
				
				// A drag away from the back button (left of it or above its top) moves the text by
				// deltaPosition.y/50. A 10 pixel swipe moves it 0.2 units, clamped at the 0.82
				// start.
				if (Input.GetTouch (i).phase == TouchPhase.Moved) {
					
					if (Input.GetTouch (i).position.x < button2.guiTexture.pixelInset.x || Input.GetTouch (i).position.y > button2.guiTexture.pixelInset.y + button2.guiTexture.pixelInset.height) {
						
						temporary.transform.position += new Vector3 (0.0f, Input.GetTouch (i).deltaPosition.y / 50.0f, 0.0f);
						if (temporary.transform.position.y < 0.82f) {
							temporary.transform.position = new Vector3 (0.05f, 0.82f, -0.75f);
						}
						
					}
					
					
					
					
				}
				
				
				
				if (Input.GetTouch (i).phase == TouchPhase.Ended) {
					
					if (Input.GetTouch (i).position.x > button2.guiTexture.pixelInset.x) {
						if (Input.GetTouch (i).position.y < (Screen.height) * 130 / 480) {
							
							menuStep = 13;
							menuTime = Time.time;
							joyX = 1;
							joyY = 0;
							menuSwish ();
							
						}
					} 
					
				}
			}
		}
		
		// Step 13 lerps from the current y toward 0 with a growing t, so the text eases out and
		// reaches 0 once timer hits 1. The overlay is then cleared and step 100 rebuilds the list.
		if (menuStep == 13) {
		
			timer = (Time.time - menuTime)*5.0f;
			temporary.transform.position = new Vector3 (0.05f, Mathf.Lerp (temporary.transform.position.y, 0.0f, timer), -0.75f);
		
			if (timer > 1.0f) {
			
				menuBGoverlay.guiTexture.color = new Color (menuBGoverlay.guiTexture.color.r, menuBGoverlay.guiTexture.color.g, menuBGoverlay.guiTexture.color.b, 0.0f);
			
				Destroy (temporary);
				menuStep = 100;
				menuTime = Time.time;
				menuSwish ();
			}
		}
	
	

		// Step 31 builds the performance page as children of performanceGroup: two toggle rows,
		// three colour rows held in temporary1 to temporary3, and a colour swatch.
		if (menuStep == 31) {
		
			if (temporary == null) {
				temporary = new GameObject ("performanceGroup");
				temporary.transform.position = Vector3.zero;
				GameObject tmp = Instantiate (yellowInstance, new Vector3 (0.10f, 0.65f, 0.0f), Quaternion.identity) as GameObject;
					tmp.name = "showFPS";
				tmp.transform.parent = temporary.transform;
		
					// Each toggle row shows its stored PlayerPrefs int. Any value other than 1,
					// including a missing key read as 0, shows off, or texture for the background
					// row.
					if (PlayerPrefs.GetInt ("showFPS") == 1) {
						tmp.guiText.text = "Show FPS\t< on >";
					} else {
						tmp.guiText.text = "Show FPS\t< off >";
					}

						tmp.guiText.anchor = TextAnchor.MiddleLeft;
						// A tab size of 3/8 of the width lines up the bracketed value, for example
						// at 300 pixels on an 800 pixel wide screen.
						tmp.guiText.fontSize = Screen.height * 5 / 48;
					tmp.guiText.tabSize = Screen.width * 3/8;
					tmp.GetComponent<guiTextShadow>().updateShadow (0, 0.0f, null);
					
					
					// background type
					tmp = Instantiate (yellowInstance, new Vector3 (0.10f, 0.50f, 0.0f), Quaternion.identity) as GameObject;
					tmp.name = "bacgroundType";
					tmp.transform.parent = temporary.transform;
					
					if (PlayerPrefs.GetInt ("backgroundSolid") == 1) {
						tmp.guiText.text = "Background\t< solid color >";
					} else {
						tmp.guiText.text = "Background\t< texture >";
					}
					
					tmp.guiText.anchor = TextAnchor.MiddleLeft;
					tmp.guiText.fontSize = Screen.height * 5 / 48;
					tmp.guiText.tabSize = Screen.width * 3/8;
					tmp.GetComponent<guiTextShadow>().updateShadow (0, 0.0f, null);	
					
					
					
					
					// solid color switches
					
					temporary1 = Instantiate (yellowInstance, new Vector3 (0.10f, 0.35f, 0.0f), Quaternion.identity) as GameObject;
					// Each colour component is stored in the range 0 to 0.5 and shown doubled with
					// two decimals, so a stored 0.25 reads 0.50. Each row has its own label
					// colour, which navigation restores when the highlight moves off it.
					temporary1.name = "bgSolidR";
					temporary1.transform.parent = temporary.transform;
					temporary1.guiText.text = "Red\t: " + (PlayerPrefs.GetFloat ("bgSolidR" )*2f).ToString("0.00");
					temporary1.guiText.anchor = TextAnchor.MiddleLeft;
					temporary1.guiText.fontSize = Screen.height * 5 / 48;
					temporary1.guiText.tabSize = Screen.width * 16/80;
					temporary1.guiText.color = new Color (1.0f, 0.0f, 0.0f, 1.0f);
					temporary1.GetComponent<guiTextShadow>().updateShadow (0, 0.0f, null);
					
					temporary2 = Instantiate (yellowInstance, new Vector3 (0.10f, 0.225f, 0.0f), Quaternion.identity) as GameObject;
					temporary2.name = "bgSolidG";
					temporary2.transform.parent = temporary.transform;
					temporary2.guiText.text = "Green\t: " + (PlayerPrefs.GetFloat ("bgSolidG" )*2f).ToString("0.00");
					temporary2.guiText.anchor = TextAnchor.MiddleLeft;
					temporary2.guiText.fontSize = Screen.height * 5 / 48;
					temporary2.guiText.tabSize = Screen.width * 16/80;
					temporary2.guiText.color = new Color (0.0f, 1.0f, 0.0f, 1.0f);
					temporary2.GetComponent<guiTextShadow>().updateShadow (0, 0.0f, null);
					
					temporary3 = Instantiate (yellowInstance, new Vector3 (0.10f, 0.1f, 0.0f), Quaternion.identity) as GameObject;
					temporary3.name = "bgSolidB";
					temporary3.transform.parent = temporary.transform;
					temporary3.guiText.text = "Blue\t: " + (PlayerPrefs.GetFloat ("bgSolidB" )*2f).ToString("0.00");
					temporary3.guiText.anchor = TextAnchor.MiddleLeft;
					temporary3.guiText.fontSize = Screen.height * 5 / 48;
					temporary3.guiText.tabSize = Screen.width * 16/80;
					temporary3.guiText.color = new Color (0.0f, 0.5f, 1.0f, 1.0f);
					temporary3.GetComponent<guiTextShadow>().updateShadow (0, 0.0f, null); 
					
					
					// The swatch is a GUITexture on a zero-scale transform, so its pixelInset
					// alone sets its screen rectangle: on 800×480 it is a 160 pixel square at 370,
					// 58. Its colour uses the stored components directly, with alpha 0.5.
					tmp = new GameObject ("colorSample");
					tmp.transform.position = Vector3.zero;
					tmp.transform.localScale = new Vector3 (0.0f, 0.0f, 1.0f);
					tmp.transform.parent = temporary.transform;
					
					tmp.AddComponent<GUITexture> ();
					tmp.guiTexture.pixelInset = new Rect (Screen.width * 370/800, Screen.height*58/480, Screen.height * 16 / 48, Screen.height * 16/48);
					tmp.guiTexture.color = new Color (PlayerPrefs.GetFloat ("bgSolidR"), PlayerPrefs.GetFloat ("bgSolidG"), PlayerPrefs.GetFloat ("bgSolidB"), 0.5f);
					tmp.guiTexture.texture = buttons [67];
			    
			    // Parked one unit left so it stays off screen until the slide begins. The slide
			    // then moves it along y from −1 to 0 with x at 0, so it rises from below.
			    temporary.transform.position = new Vector3(-1.0f, 0.0f, 0.0f);
			    
			    menuSwish(); 
			    menuTime = Time.time;
			} 
			else if (temporary.name == "performanceGroup") 
			{
			    timer = (Time.time - menuTime)*5.0f;
			    
			    temporary.transform.position = new Vector3(0.0f, Mathf.Lerp(-1.0f, 0.0f, timer), 0.0f);
			    
				if (timer > 1.0f) 
				{
					// From here until step 33, temporary points at the swatch, not the group.
					// Every exit first saves the swatch colour and finds performanceGroup again,
					// so that step 33 moves and destroys the whole page.
					temporary = GameObject.Find ("colorSample");
					menuStep = 32;
					menuTime = Time.time;
					joyX = 1;
					joyY = 0;
				}
			
			}
		
		}
	
		
		// In step 32, joyY 1 and 2 are the toggles, 3 to 5 the red, green and blue rows, and 6 the
		// back button. It starts at 0, so the first push selects the FPS row.
		if (menuStep == 32) {
		
			button2.guiTexture.texture = buttons [6];
		
			// Every exit saves the swatch colour first. Escape and touch on back leave with joyY
			// 0; cancel and action on back leave with joyY 3, so the list returns with performance
			// highlighted.
			if (Input.GetKeyUp (KeyCode.Escape)) {

				PlayerPrefs.SetFloat("bgSolidR", temporary.guiTexture.color.r);
				PlayerPrefs.SetFloat("bgSolidG", temporary.guiTexture.color.g);
				PlayerPrefs.SetFloat("bgSolidB", temporary.guiTexture.color.b);

				temporary = GameObject.Find ("performanceGroup");
				menuTime = Time.time;
				menuStep = 33;
				menuSwish ();
				joyX = 1;
				joyY = 0;
				menuSwish ();
				
			}
			
			if (Input.GetKeyDown (buttonConfig.bCancel)) {

				PlayerPrefs.SetFloat("bgSolidR", temporary.guiTexture.color.r);
				PlayerPrefs.SetFloat("bgSolidG", temporary.guiTexture.color.g);
				PlayerPrefs.SetFloat("bgSolidB", temporary.guiTexture.color.b);

				temporary = GameObject.Find ("performanceGroup");
				menuTime = Time.time;
				menuStep = 33;
				joyX=1;
				joyY=3;
				menuSwish ();
				// The return skips the rest of this call, including the step 33 block, which
				// starts on the next call.
				return;
			}
			

			if (Input.GetAxis (buttonConfig.VAxis) > -0.1f && Input.GetAxis (buttonConfig.VAxis) < 0.1f && Input.GetAxis (buttonConfig.HAxis) > -0.1f && Input.GetAxis (buttonConfig.HAxis) < 0.1f) {
				menuJoy = false;
			}
			
			
			// There are up to 6 rows. Each move highlights the new row and gives the previous one
			// back its own colour: the normal colour for toggles, or red, green or light blue for
			// the colour rows. Row 6 has no text to highlight; the back button texture below marks
			// it.
			if (menuJoy == false && Input.GetAxis (buttonConfig.VAxis) > 0.9f && joyY < 6) {
				
				joyY++;
			
			
			
				if (joyY == 1) {
					GameObject tmp = GameObject.Find ("showFPS");
					tmp.guiText.color = new Color (0.996f, 0.227f, 0.0f, 1.0f);
				} else if (joyY == 2) {
					GameObject tmp = GameObject.Find ("bacgroundType");
					tmp.guiText.color = new Color (0.996f, 0.227f, 0.0f, 1.0f);
					
					tmp = GameObject.Find ("showFPS");
					tmp.guiText.color = new Color (0.996f, 0.667f, 0.0f, 1.0f);
				} else if (joyY == 3) {
					GameObject tmp = GameObject.Find ("bacgroundType");
					tmp.guiText.color = new Color (0.996f, 0.667f, 0.0f, 1.0f);
					
					temporary1.guiText.color = new Color (0.996f, 0.227f, 0.0f, 1.0f);
				} else if (joyY == 4) {
					
					temporary1.guiText.color = new Color (1.0f, 0.0f, 0.0f, 1.0f);
					
					temporary2.guiText.color = new Color (0.996f, 0.227f, 0.0f, 1.0f);
				} else if (joyY == 5) {
					
					temporary2.guiText.color = new Color (0.0f, 1.0f, 0.0f, 1.0f);
					
					temporary3.guiText.color = new Color (0.996f, 0.227f, 0.0f, 1.0f);
				} else if (joyY == 6) {
					
					temporary3.guiText.color = new Color (0.0f, 0.5f, 1.0f, 1.0f);
					
				}
			
				menuJoy = true;
				menuMove ();
			
			} else if (menuJoy == false && Input.GetAxis (buttonConfig.VAxis) < -0.9f && joyY > 1) {
				
				joyY--;
			
				
				if (joyY == 1) {
					GameObject tmp = GameObject.Find("showFPS");
					tmp.guiText.color = new Color (0.996f, 0.227f, 0.0f, 1.0f);
					
					tmp = GameObject.Find ("bacgroundType");
					tmp.guiText.color = new Color (0.996f, 0.667f, 0.0f, 1.0f);
				} else if (joyY == 2) {
					GameObject tmp=GameObject.Find ("bacgroundType");
					tmp.guiText.color = new Color (0.996f, 0.227f, 0.0f, 1.0f);
					
					temporary1.guiText.color = new Color (1.0f, 0.0f, 0.0f, 1.0f);
				} else if (joyY == 3) {
					
					temporary1.guiText.color = new Color (0.996f, 0.227f, 0.0f, 1.0f);
					
					temporary2.guiText.color = new Color (0.0f, 1.0f, 0.0f, 1.0f);
				} else if (joyY == 4) {
					
					temporary2.guiText.color = new Color (0.996f, 0.227f, 0.0f, 1.0f);
					
					temporary3.guiText.color = new Color (0.0f, 0.5f, 1.0f, 1.0f);
				} else if (joyY == 5) {
					
					temporary3.guiText.color = new Color (0.996f, 0.227f, 0.0f, 1.0f);
					
				}
			
				menuJoy = true;
				menuMove ();
			
			}
		
			
			// The back button shows texture 7 while row 6 is selected, except on the call where
			// action is pressed, which the last branch of this chain handles.
			if (joyY == 6 && !Input.GetKeyDown(buttonConfig.bAction)) {
				button2.guiTexture.texture = buttons [7];
			} else if (joyY == 1) {
				// Toggles use the latch, so holding the stick flips a row only once. The row's own
				// text is what gets compared, and the new state is written to PlayerPrefs at once.
				if (menuJoy == false) {
					
					if (Input.GetAxis (buttonConfig.HAxis) > 0.9f || Input.GetAxis (buttonConfig.HAxis) < -0.9f) {
						GameObject tmp = GameObject.Find ("showFPS");
						
						if (tmp.guiText.text == "Show FPS\t< on >") {
							tmp.guiText.text = "Show FPS\t< off >";
							tmp.GetComponent<guiTextShadow>().updateShadow (0, 0.0f, null);
							PlayerPrefs.SetInt("showFPS", 0);
						} else {
							tmp.guiText.text = "Show FPS\t< on >";
							tmp.GetComponent<guiTextShadow>().updateShadow (0, 0.0f, null);
							PlayerPrefs.SetInt("showFPS", 1);
						}
						
						menuJoy = true;
						
						menuAction ();
						
					}
					
				}
			} else if (joyY == 2) {
				if (menuJoy == false) {
					
					if (Input.GetAxis (buttonConfig.HAxis) > 0.9f || Input.GetAxis (buttonConfig.HAxis) < -0.9f) {
						GameObject tmp = GameObject.Find ("bacgroundType");
						
						if (tmp.guiText.text == "Background\t< solid color >") {
							tmp.guiText.text = "Background\t< texture >";
							tmp.GetComponent<guiTextShadow>().updateShadow (0, 0.0f, null);
							PlayerPrefs.SetInt("backgroundSolid", 0);
						} else {
							tmp.guiText.text = "Background\t< solid color >";
							tmp.GetComponent<guiTextShadow>().updateShadow (0, 0.0f, null);
							PlayerPrefs.SetInt("backgroundSolid", 1);
						}
						
						menuJoy = true;
						
						menuAction ();
						
					}
					
				}
			} else if (joyY == 3) {
				// Colour rows ignore the latch and change continuously. Each call adds axis/500 to
				// one component and clamps it to 0–0.5, resetting alpha to 0.5. At full tilt it
				// takes 250 calls to go from 0 to 0.5, shown as 0.00 to 1.00.
				if (Input.GetAxis (buttonConfig.HAxis) > 0.9f || Input.GetAxis (buttonConfig.HAxis) < -0.9f) {
					temporary.guiTexture.color += new Color (Input.GetAxis (buttonConfig.HAxis) / 500.0f, 0.0f, 0.0f, 0.0f);
							
					if (temporary.guiTexture.color.r > 0.5f) {
						temporary.guiTexture.color = new Color (0.5f, temporary.guiTexture.color.g, temporary.guiTexture.color.b, 0.5f);
					} else if (temporary.guiTexture.color.r < 0.0f) {
						temporary.guiTexture.color = new Color (0.0f, temporary.guiTexture.color.g, temporary.guiTexture.color.b, 0.5f);
					}
							
					temporary1.guiText.text = "Red\t: " + (temporary.guiTexture.color.r * 2.0f).ToString("0.00");

					temporary1.GetComponent<guiTextShadow>().updateShadow (0, 0.0f, null);
				}
			} else if (joyY == 4) {
				if (Input.GetAxis (buttonConfig.HAxis) > 0.9f || Input.GetAxis (buttonConfig.HAxis) < -0.9f) {
					temporary.guiTexture.color += new Color (0.0f, Input.GetAxis (buttonConfig.HAxis) / 500.0f, 0.0f, 0.0f);
							
					if (temporary.guiTexture.color.g > 0.5f) {
						temporary.guiTexture.color = new Color (temporary.guiTexture.color.r, 0.5f, temporary.guiTexture.color.b, 0.5f);
					} else if (temporary.guiTexture.color.g < 0.0f) {
						temporary.guiTexture.color = new Color (temporary.guiTexture.color.r, 0.0f, temporary.guiTexture.color.b, 0.5f);
					}
					
					temporary2.guiText.text = "Green\t: " + (temporary.guiTexture.color.g * 2.0f).ToString("0.00");	
										
					temporary2.GetComponent<guiTextShadow>().updateShadow (0, 0.0f, null);
				}
			} else if (joyY == 5) {
				if (Input.GetAxis (buttonConfig.HAxis) > 0.9f || Input.GetAxis (buttonConfig.HAxis) < -0.9f) {
					temporary.guiTexture.color += new Color (0.0f, 0.0f, Input.GetAxis (buttonConfig.HAxis) / 500.0f, 0.0f);
							
					if (temporary.guiTexture.color.b > 0.5f) {
						temporary.guiTexture.color = new Color (temporary.guiTexture.color.r, temporary.guiTexture.color.g, 0.5f, 0.5f);
					} else if (temporary.guiTexture.color.b < 0.0f) {
						temporary.guiTexture.color = new Color (temporary.guiTexture.color.r, temporary.guiTexture.color.g, 0.0f, 0.5f);
					}
					
					temporary3.guiText.text = "Blue\t: " + (temporary.guiTexture.color.b * 2.0f).ToString("0.00");
										
					temporary3.GetComponent<guiTextShadow>().updateShadow (0, 0.0f, null);
				}
			} else if (joyY == 6 && Input.GetKeyDown(buttonConfig.bAction)) {
				
				// Action on row 6 saves the colour and leaves with joyY 3, so performance is
				// highlighted on return.
				PlayerPrefs.SetFloat("bgSolidR", temporary.guiTexture.color.r);
				PlayerPrefs.SetFloat("bgSolidG", temporary.guiTexture.color.g);
				PlayerPrefs.SetFloat("bgSolidB", temporary.guiTexture.color.b);
				
				temporary = GameObject.Find ("performanceGroup");
				menuTime = Time.time;
				menuStep = 33;
				joyX=1;
				joyY=3;
				menuSwish ();
				
			}
			
			
			// handle touches
			
			for (int i = 0; i < Input.touchCount; i++) {
				if (Input.GetTouch (i).position.x > button2.guiTexture.pixelInset.x) {
					if (Input.GetTouch (i).position.y < (Screen.height) * 13 / 48) {
						button2.guiTexture.texture = buttons [7];
					}
				}
				
				if (Input.GetTouch (i).phase == TouchPhase.Moved) {
					
					// Horizontal drags left of the back button and right of 1/20 of the width
					// adjust one component by deltaPosition.x/500. The bands 166–230, 108–166 and
					// 46–108 out of 480 pick red, green and blue, matching the rows at y 0.35,
					// 0.225 and 0.1. A 50 pixel drag changes a component by 0.1, shown as 0.20.
					if (Input.GetTouch (i).position.x < button2.guiTexture.pixelInset.x) {
						
						if (Input.GetTouch(i).position.x > Screen.width / 20) {
							
							if (Input.GetTouch (i).position.y < (Screen.height) * 230 / 480) {
								if (Input.GetTouch (i).position.y > (Screen.height) * 166 / 480) {
									temporary.guiTexture.color += new Color (Input.GetTouch (i).deltaPosition.x / 500.0f, 0.0f, 0.0f, 0.0f);
									
									if (temporary.guiTexture.color.r > 0.5f) {
										temporary.guiTexture.color = new Color (0.5f, temporary.guiTexture.color.g, temporary.guiTexture.color.b, 0.5f);
									} else if (temporary.guiTexture.color.r < 0.0f) {
										temporary.guiTexture.color = new Color (0.0f, temporary.guiTexture.color.g, temporary.guiTexture.color.b, 0.5f);
									}
									
									temporary1.guiText.text = "Red\t: " + (temporary.guiTexture.color.r * 2.0f).ToString("0.00");
									
									
									
									temporary1.GetComponent<guiTextShadow>().updateShadow (0, 0.0f, null);
									
									// continue ends the handling of this touch once one band has
									// used it.
									continue;
								}
							}
							
							if (Input.GetTouch (i).position.y < (Screen.height) * 166 / 480) {
								if (Input.GetTouch (i).position.y > (Screen.height) * 108 / 480) {
									
									temporary.guiTexture.color += new Color (0.0f, Input.GetTouch (i).deltaPosition.x / 500.0f, 0.0f, 0.0f);
									
									if (temporary.guiTexture.color.g > 0.5f) {
										temporary.guiTexture.color = new Color (temporary.guiTexture.color.r, 0.5f, temporary.guiTexture.color.b, 0.5f);
									} else if (temporary.guiTexture.color.g < 0.0f) {
										temporary.guiTexture.color = new Color (temporary.guiTexture.color.r, 0.0f, temporary.guiTexture.color.b, 0.5f);
									}
									
									temporary2.guiText.text = "Green\t: " + (temporary.guiTexture.color.g * 2.0f).ToString("0.00");
									
									
									
									temporary2.GetComponent<guiTextShadow>().updateShadow (0, 0.0f, null);
									
									continue;
								}
							}
							
							if (Input.GetTouch (i).position.y < (Screen.height) * 108 / 480) {
								if (Input.GetTouch (i).position.y > (Screen.height) * 46 / 480) {
									
									temporary.guiTexture.color += new Color (0.0f, 0.0f, Input.GetTouch (i).deltaPosition.x / 500.0f, 0.0f);
									
									if (temporary.guiTexture.color.b > 0.5f) {
										temporary.guiTexture.color = new Color (temporary.guiTexture.color.r, temporary.guiTexture.color.g, 0.5f, 0.5f);
									} else if (temporary.guiTexture.color.b < 0.0f) {
										temporary.guiTexture.color = new Color (temporary.guiTexture.color.r, temporary.guiTexture.color.g, 0.0f, 0.5f);
									}
									
									temporary3.guiText.text = "Blue\t: " + (temporary.guiTexture.color.b * 2.0f).ToString("0.00");
									
									
									
									temporary3.GetComponent<guiTextShadow>().updateShadow (0, 0.0f, null);
									
								}
							}
							
						}
					}
					
					
				}
				
				
				
				if (Input.GetTouch (i).phase == TouchPhase.Ended) {
					
					// Releasing on the back button saves the swatch colour and leaves with no row
					// highlighted.
					if (Input.GetTouch (i).position.x > button2.guiTexture.pixelInset.x) {
						if (Input.GetTouch (i).position.y < (Screen.height) * 130 / 480) {
							
							PlayerPrefs.SetFloat("bgSolidR", temporary.guiTexture.color.r);
							PlayerPrefs.SetFloat("bgSolidG", temporary.guiTexture.color.g);
							PlayerPrefs.SetFloat("bgSolidB", temporary.guiTexture.color.b);
							
							temporary = GameObject.Find ("performanceGroup");
							menuTime = Time.time;
							menuStep = 33;
							joyX = 1;
							joyY = 0;
							menuSwish ();
							
						} 
					} 
					
					// Releases in the bands 305–380 and 230–305 out of 480 flip the FPS and
					// background toggles, covering the rows at y 0.65 and 0.50. They write
					// PlayerPrefs just as the stick does.
					if (Input.GetTouch (i).position.x < button2.guiTexture.pixelInset.x) {
						
						if (Input.GetTouch(i).position.x > Screen.width / 20) {
							if (Input.GetTouch (i).position.y < (Screen.height) * 380 / 480) {
								if (Input.GetTouch (i).position.y > (Screen.height) * 305 / 480) {
									GameObject tmp = GameObject.Find ("showFPS");
									
									if (tmp.guiText.text == "Show FPS\t< on >") {
										tmp.guiText.text = "Show FPS\t< off >";
										tmp.GetComponent<guiTextShadow>().updateShadow (0, 0.0f, null);
										PlayerPrefs.SetInt("showFPS", 0);
									} else {
										tmp.guiText.text = "Show FPS\t< on >";
										tmp.GetComponent<guiTextShadow>().updateShadow (0, 0.0f, null);
										PlayerPrefs.SetInt("showFPS", 1);
									}
									
									menuAction ();
									
								}
							}
							
							if (Input.GetTouch (i).position.y < (Screen.height) * 305 / 480) {
								if (Input.GetTouch (i).position.y > (Screen.height) * 230 / 480) {
									GameObject tmp = GameObject.Find ("bacgroundType");
									
									if (tmp.guiText.text == "Background\t< solid color >") {
										tmp.guiText.text = "Background\t< texture >";
										tmp.GetComponent<guiTextShadow>().updateShadow (0, 0.0f, null);
										PlayerPrefs.SetInt("backgroundSolid", 0);
									} else {
										tmp.guiText.text = "Background\t< solid color >";
										tmp.GetComponent<guiTextShadow>().updateShadow (0, 0.0f, null);
										PlayerPrefs.SetInt("backgroundSolid", 1);
									}
									
									menuAction ();
									
								}
							}
							
						}
					} 
				
				}
			}
			
		}
	
	
		// Step 33 slides the whole performance group down off screen over 0.2 s, then returns to
		// the list through step 100. No overlay was faded in for this page, so none is cleared.
		if (menuStep == 33) {
		
			timer = (Time.time - menuTime)*5.0f;

			temporary.transform.position = new Vector3 (0.0f, Mathf.Lerp ( 0.0f, -1.0f, timer), 0.0f);
			
			if (timer > 1.0f) {
				
				Destroy (temporary);
				menuStep = 100;
				menuTime = Time.time;
				menuSwish ();
			}
		}
	
	
	
		// Step 21 gathers the statistics and builds the list on the first call after the help list
		// is gone. The following call moves on to step 22.
		if (menuStep == 21) {
		
			if (temporary == null) {
				
				StaticScript.readWorlds ();
			
				
				int sumpartOne = 0;
				int sumpartTwo = 0;
				
				int sumCoins = 0;
				int sumClocks = 0;
				
				int completed=0;
				
				// Levels 1 to 5 count toward sumpartOne and levels 6 to 10 toward sumpartTwo, each
				// adding coins plus clocks. Index 0 of either array is not read.
				for (int i=1; i<=10; i++) {
					sumCoins += StaticScript.levelsCoins[i];
					sumClocks += StaticScript.levelsClocks[i];
					
					if (i <= 5) {
						
						sumpartOne+=StaticScript.levelsCoins[i];
						sumpartOne+=StaticScript.levelsClocks[i];
						
					} else {
						
						sumpartTwo+=StaticScript.levelsCoins[i];
						sumpartTwo+=StaticScript.levelsClocks[i];
						
					}
					
				}
				
				// Accuracy is finishes over starts as an integer percentage. It is computed only
				// when both are above zero, so the division never sees zero. For example, 30
				// finishes out of 40 starts gives 75.
				if (PlayerPrefs.GetInt("levelsStarted")>0 && PlayerPrefs.GetInt("levelsFinished")>0) {
					completed = PlayerPrefs.GetInt("levelsFinished")*100/PlayerPrefs.GetInt("levelsStarted");
				}
				
				temporary = Instantiate (yellowInstance, new Vector3 (0.05f, 1.0f, -0.75f), Quaternion.identity) as GameObject;
				temporary.name = "statList";
				
				
				
				temporary.guiText.anchor = TextAnchor.UpperLeft;
				temporary.guiText.fontSize = Screen.width * 5/80;
				// At 800 pixels wide the font is 50 and the tab stop 540, which puts the values in
				// a column on the right.
				temporary.guiText.tabSize = Screen.width*54/80;

				// Percentages are integer divisions against fixed totals, truncated rather than
				// rounded: 840 items in all and 420 per half, the same as 630 coins plus 210 time
				// bonuses. For example, 210 items in the first half gives 50% for normal mode and
				// 25% overall. The death, jump and destroyed-block counters are read through the
				// Anti-Cheat Toolkit's ObscuredPrefs; the other counters come from plain
				// PlayerPrefs.
				temporary.guiText.text = "Game completed\t" + (((sumpartOne+sumpartTwo)*100)/840) + "%"
					+ "\nNormal mode completed\t" + (((sumpartOne)*100)/420) + "%"
						+ "\nRage mode completed\t" + (((sumpartTwo)*100)/420) + "%"
						+ "\nLevel starts\t" + PlayerPrefs.GetInt("levelsStarted")
						+ "\nLevel finishes\t" + PlayerPrefs.GetInt("levelsFinished")
						+ "\nLevel accuracy\t" + completed + "%"
						+ "\nCoins collected\t" + (sumCoins) + "/630"
						+ "\nTime bonuses collected\t" + (sumClocks) + "/210"
						+ "\nAchievements unlocked\t" + PlayerPrefs.GetInt("achivsUnlocked") + "/22"
						+ "\nDeaths\t" + ObscuredPrefs.GetInt("killCount")
						+ "\nJumps\t" + ObscuredPrefs.GetInt("globalJumpCount")
						+ "\nSand blocks destroyed\t" + ObscuredPrefs.GetInt("ileZniszczonychSand")
						+ "\nConcrete blocks destroyed\t" + ObscuredPrefs.GetInt("ileZniszczonychConcrete")
				        + "\nExtra Jump PU used\t" + PlayerPrefs.GetInt("extraJumpUsed")
				        + "\nMagnet PU used\t" + PlayerPrefs.GetInt("magnetUsed")
				        + "\nHelmet PU used\t" + PlayerPrefs.GetInt("HelmetUsed")
				        + "\nBullet Time PU used\t" + PlayerPrefs.GetInt("BulletTimeUsed")
				        + "\nHelmets lost\t" + PlayerPrefs.GetInt("helmetsLost")
				        + "\nRockets exploded\t" + PlayerPrefs.GetInt("rocketExploded")
				        + "\nTeleportations\t" + PlayerPrefs.GetInt("teleportations");

				temporary.GetComponent<guiTextShadow>().updateShadow (0, 0.0f, null);
					
					
				// The title is placed while the list still sits at y 1.0 and is then parented,
				// which keeps its world position. It therefore stays 0.25 above the list and
				// scrolls with it.
				GameObject tmp = Instantiate (yellowInstance, new Vector3 (0.5f, 1.25f, -1.5f), Quaternion.identity) as GameObject;
				tmp.name = "statsTitle";
				
				tmp.guiText.anchor = TextAnchor.UpperCenter;
				tmp.guiText.fontSize = Screen.width/10;

				tmp.guiText.text = ".: statistics :. ";
					
				tmp.transform.parent = temporary.transform;
					
				tmp.GetComponent<guiTextShadow>().updateShadow (0, 0.0f, null);
				
				
				// The list then starts below the screen at y −0.25; step 22 sets x back to 0.05.
				temporary.transform.position = new Vector3(0.0f, -0.25f, -0.75f);

			} else if (temporary.name == "statList") {
				
				menuStep = 22;
				menuTime = Time.time;
				menuSwish ();
				
			}


		}
	
	
	// Step 22 raises the list from −0.25 to 0.53 in 0.2 s.
	if (menuStep == 22) {
		    
		    timer = (Time.time - menuTime)*5.0f;
		    
		    temporary.transform.position = new Vector3(0.05f, Mathf.Lerp(-0.25f, 0.53f, timer), -0.75f);
		    
		    if (timer > 1.0f) {
				menuStep = 23;
				menuTime = Time.time;
			}
		}
	
		// Step 23 scrolls the list between y 0.53 and 2.50, by axis/200 per call with the stick or
		// by deltaPosition.y/50 with a touch drag. Cancel returns with joyY 2 to highlight
		// statistics; Escape and touch on back return with joyY 0.
		if (menuStep == 23) {
			
			button2.guiTexture.texture = buttons [6];
			
			
			if (Input.GetKeyUp (KeyCode.Escape)) {
				menuTime = Time.time;
				menuStep = 24;
				menuSwish ();
				joyX = 1;
				joyY = 0;
				menuSwish ();
			}
			
			if (Input.GetKeyDown (buttonConfig.bCancel)) {
				menuTime = Time.time;
				menuStep = 24;
				joyX = 1;
				joyY = 2;
				menuSwish ();
			}
			
			
			
			if (Input.GetAxis (buttonConfig.VAxis) < -0.9f || Input.GetAxis (buttonConfig.VAxis) > 0.9f) {
				temporary.transform.position += new Vector3 (0.0f, Input.GetAxis (buttonConfig.VAxis) / 200.0f, 0.0f);
				if (temporary.transform.position.y < 0.53f) {
					temporary.transform.position = new Vector3 (0.05f, 0.53f, -0.75f);
				} else if (temporary.transform.position.y > 2.50f) {
					temporary.transform.position = new Vector3 (0.05f, 2.50f, -0.75f);
				}
			}
			
			
			
			for (int i = 0; i < Input.touchCount; i++) {
				if (Input.GetTouch (i).position.x > button2.guiTexture.pixelInset.x) {
					if (Input.GetTouch (i).position.y < (Screen.height) * 13 / 48) {
						button2.guiTexture.texture = buttons [7];
					}
				}
				
				
				
				// Drags scroll only away from the back button (left of it or above its top), so
				// pressing the button does not scroll the list.
				if (Input.GetTouch (i).phase == TouchPhase.Moved) {
					
					if (Input.GetTouch (i).position.x < button2.guiTexture.pixelInset.x || Input.GetTouch (i).position.y > button2.guiTexture.pixelInset.y + button2.guiTexture.pixelInset.height) {
						
						temporary.transform.position += new Vector3 (0.0f, Input.GetTouch (i).deltaPosition.y / 50.0f, 0.0f);
						if (temporary.transform.position.y < 0.53f) {
							temporary.transform.position = new Vector3 (0.05f, 0.53f, -0.75f);
						} else if (temporary.transform.position.y > 2.50f) {
							temporary.transform.position = new Vector3 (0.05f, 2.50f, -0.75f);
						}
						
					}
					
					
					
					
				}
				
				
				
				if (Input.GetTouch (i).phase == TouchPhase.Ended) {
					
					if (Input.GetTouch (i).position.x > button2.guiTexture.pixelInset.x) {
						if (Input.GetTouch (i).position.y < (Screen.height) * 130 / 480) {
							
							menuStep = 24;
							menuTime = Time.time;
							joyX = 1;
							joyY = 0;
							menuSwish ();
							
						}
					} 
					
				}
			}
		}
		
		// Step 24 eases the list back to −0.25 from wherever it was scrolled. It then clears the
		// overlay alpha set in step 20, destroys the list with its title, and goes to step 100.
		if (menuStep == 24) {
		
			timer = (Time.time - menuTime)*5.0f;

			temporary.transform.position = new Vector3 (0.05f, Mathf.Lerp (temporary.transform.position.y, -0.25f, timer), -0.75f);
			if (timer > 1.0f) {
				
				menuBGoverlay.guiTexture.color = new Color (menuBGoverlay.guiTexture.color.r, menuBGoverlay.guiTexture.color.g, menuBGoverlay.guiTexture.color.b, 0.0f);
				
				Destroy (temporary);
				menuStep = 100;
				menuTime = Time.time;
				menuSwish ();
				
			}
		}

	}

}
