/*
 * Drives the animated settings screen of the main menu as a state machine keyed on menuStep, with
 * each call moving the screen forward by Time.time. Entry steps 0 and 10 slide the option rows in
 * from the left and the two volume bars in from the right, then hand over to step 1. In step 1,
 * pad axes, the action and cancel buttons, Escape and touches move a highlight, change the music
 * and sound volumes saved in PlayerPrefs, or start a transition. The exit steps slide everything
 * off again, then set menuType and restart at step 0 (or step 11 for the main menu), so another
 * screen takes over. Every animated step measures time from menuTime, so each transition resets
 * menuTime together with menuStep.
 */
using UnityEngine;
#pragma warning disable 168
#pragma warning disable 219
#pragma warning disable 414
#pragma warning disable 649

public partial class mainMenuScript : MonoBehaviour {

	/// <summary>
	/// Each block below runs only for its own menuStep value. The blocks are separate ifs, not an
	/// else chain, so a block that sets menuStep to a value tested further down lets that later
	/// block run in the same call: 0 or 10 going to 1, and 1 going to 2, 3, 4, 5, 6 or 44. Step 3
	/// returning to 1 waits for the next call, because the step 1 block is above it.
	/// </summary>
	void settingsScreen () {

	//MUSIC SETTINGS
			if (menuStep == 0) {
				// timer counts in fifths of a second: 0.2 s after menuTime it is 1, and 0.36 s
				// after it is 1.8. Mathf.Lerp and Color.Lerp clamp t to 0..1, so each row's offset
				// (timer - 0.8, - 0.6 and so on) delays its slide, and the row stays at its target
				// once its t passes 1.
				timer = (Time.time - menuTime) * 5;
				// The label texture is swapped only while the label is fully transparent, which is
				// the first frame of the fade-in, before the Lerp below raises alpha.
				if (label.guiTexture.color.a == 0) {
					label.guiTexture.texture = buttons[25];
				}
				// Alpha rises from 0 to 0.5 over the first 0.2 s; with GUITexture, a 0.5 grey
				// color shows the texture untinted.
				label.guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0), new Color(0.5f, 0.5f, 0.5f, 0.5f), timer);
				
				button2.guiTexture.texture = buttons[6];
				// button2 slides in from the right edge until its right side is flush with the
				// screen, and finishes at timer 1.
				button2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, Screen.width - button2.guiTexture.pixelInset.width, timer), 0, button2.guiTexture.pixelInset.width, button2.guiTexture.pixelInset.height);
				
				// Option rows start at -3/4 of the screen width, off the left edge, and slide to
				// their own x. The offsets make optionsInstant (bottom) start first and
				// optionsMusic (top) last, 0.2 apart. Positions use integer division, so with
				// Screen.width 1024, Screen.width * 35 / 800 gives 44, not 44.8.
				optionsMusic.guiTexture.pixelInset = new Rect(Mathf.Lerp(-Screen.width * 6 / 8, Screen.width * 35 / 800, timer - 0.8f), Screen.height * 31 / 48, optionsMusic.guiTexture.pixelInset.width, optionsMusic.guiTexture.pixelInset.height);
				optionsSound.guiTexture.pixelInset = new Rect(Mathf.Lerp(-Screen.width * 6 / 8, Screen.width * 2 / 80, timer - 0.6f), Screen.height * 24 / 48, optionsSound.guiTexture.pixelInset.width, optionsSound.guiTexture.pixelInset.height);
				optionsControls.guiTexture.pixelInset = new Rect(Mathf.Lerp(-Screen.width * 6 / 8, Screen.width * 27 / 80, timer - 0.4f), Screen.height * 17 / 48, optionsControls.guiTexture.pixelInset.width, optionsControls.guiTexture.pixelInset.height);
				optionsCamera.guiTexture.pixelInset = new Rect(Mathf.Lerp(-Screen.width * 6 / 8, Screen.width * 195 / 800, timer - 0.2f), Screen.height * 10 / 48, optionsCamera.guiTexture.pixelInset.width, optionsCamera.guiTexture.pixelInset.height);
				optionsInstant.guiTexture.pixelInset = new Rect(Mathf.Lerp(-Screen.width * 6 / 8, Screen.width * 2 / 8, timer - 0), Screen.height * 3 / 48, optionsInstant.guiTexture.pixelInset.width, optionsInstant.guiTexture.pixelInset.height);
				
				// Each bar enters from the right edge with the same delay as its row label: the
				// music bar with optionsMusic, the sound bar with optionsSound. Both end at
				// 215/800 of the width.
				suwakIdle1.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, Screen.width * 215/800, timer - 0.8f), Screen.height * 30 / 48, suwakIdle1.guiTexture.pixelInset.width, suwakIdle1.guiTexture.pixelInset.height);
				suwakActive1.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, Screen.width * 215/800, timer - 0.8f), Screen.height * 30 / 48, suwakActive1.guiTexture.pixelInset.width, suwakActive1.guiTexture.pixelInset.height);
				// The knob's target is the bar's left x plus the saved fraction of suwakSize. For
				// example, with musicVolume 50 and suwakSize 200 it ends 100 px right of the bar's
				// start. Its y of 299/480 sits just below the bar's 30/48 (300/480).
				nob1.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, Screen.width * 215/800 + musicVolume / 100 * suwakSize, timer - 0.8f), Screen.height * 299 / 480, nob1.guiTexture.pixelInset.width, nob1.guiTexture.pixelInset.height);
				suwakIdle2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, Screen.width * 215/800, timer - 0.6f), Screen.height * 23 / 48, suwakIdle2.guiTexture.pixelInset.width, suwakIdle2.guiTexture.pixelInset.height);
				suwakActive2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, Screen.width * 215/800, timer - 0.6f), Screen.height * 23 / 48, suwakActive2.guiTexture.pixelInset.width, suwakActive2.guiTexture.pixelInset.height);
				nob2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, Screen.width * 215/800 + soundVolume / 100 * suwakSize, timer - 0.6f), Screen.height * 229 / 480, nob2.guiTexture.pixelInset.width, nob2.guiTexture.pixelInset.height);
				
				// Knob and bar both start at Screen.width and use the same t, so their gap is t *
				// musicVolume/100 * suwakSize. nobPos1 therefore grows from 0 to the stored
				// fraction as the slide runs, and the active bar texture chosen by suwakPosition
				// fills up in step with the knob.
				float nobPos1 = (nob1.guiTexture.pixelInset.x - suwakActive1.guiTexture.pixelInset.x) / suwakSize;
				suwakActive1.guiTexture.texture = buttons[suwakPosition(nobPos1, false)];
				float nobPos2 = (nob2.guiTexture.pixelInset.x - suwakActive2.guiTexture.pixelInset.x) / suwakSize;
				suwakActive2.guiTexture.texture = buttons[suwakPosition(nobPos2, false)];
				
				// The last row (offset 0.8) reaches its target at timer 1.8, 0.36 s after
				// menuTime, so control passes to step 1 only once every element is in place.
				if (timer > 1.8) {
					menuStep = 1;
					menuTime = Time.time;
				}
			}
			
			
			
	//MUSIC / MENU SETTINGS
			if (menuStep == 10) {
				// Repeats the step 0 entry with two differences. The color resets and the button2
				// texture are applied once, on the label's first transparent frame. button2 is not
				// slid in here, so it keeps whatever position it already has.
				timer = (Time.time - menuTime) * 5;
				if (label.guiTexture.color.a == 0) {
					label.guiTexture.texture = buttons[25];
					// The red highlight tint is cleared only inside step 1, so any row tinted
					// before this step would keep its tint through the slide without this reset to
					// neutral grey.
					optionsControls.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
					optionsCamera.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
					optionsInstant.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
					optionsTouch.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
					optionsJoypad.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
					button2.guiTexture.texture = buttons[6];
				}
				label.guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0), new Color(0.5f, 0.5f, 0.5f, 0.5f), timer);
				
				
				// Row targets and offsets match step 0, so both entry steps end in the same layout
				// that step 1 expects.
				optionsMusic.guiTexture.pixelInset = new Rect(Mathf.Lerp(-Screen.width * 6 / 8, Screen.width * 35 / 800, timer - 0.8f), Screen.height * 31 / 48, optionsMusic.guiTexture.pixelInset.width, optionsMusic.guiTexture.pixelInset.height);
				optionsSound.guiTexture.pixelInset = new Rect(Mathf.Lerp(-Screen.width * 6 / 8, Screen.width * 2 / 80, timer - 0.6f), Screen.height * 24 / 48, optionsSound.guiTexture.pixelInset.width, optionsSound.guiTexture.pixelInset.height);
				optionsControls.guiTexture.pixelInset = new Rect(Mathf.Lerp(-Screen.width * 6 / 8, Screen.width * 27 / 80, timer - 0.4f), Screen.height * 17 / 48, optionsControls.guiTexture.pixelInset.width, optionsControls.guiTexture.pixelInset.height);
				optionsCamera.guiTexture.pixelInset = new Rect(Mathf.Lerp(-Screen.width * 6 / 8, Screen.width * 195 / 800, timer - 0.2f), Screen.height * 10 / 48, optionsCamera.guiTexture.pixelInset.width, optionsCamera.guiTexture.pixelInset.height);
				optionsInstant.guiTexture.pixelInset = new Rect(Mathf.Lerp(-Screen.width * 6 / 8, Screen.width * 2 / 8, timer), Screen.height * 3 / 48, optionsInstant.guiTexture.pixelInset.width, optionsInstant.guiTexture.pixelInset.height);
				
				suwakIdle1.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, Screen.width * 215/800, timer - 0.8f), Screen.height * 30 / 48, suwakIdle1.guiTexture.pixelInset.width, suwakIdle1.guiTexture.pixelInset.height);
				suwakActive1.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, Screen.width * 215/800, timer - 0.8f), Screen.height * 30 / 48, suwakActive1.guiTexture.pixelInset.width, suwakActive1.guiTexture.pixelInset.height);
				nob1.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, Screen.width * 215/800 + musicVolume / 100 * suwakSize, timer - 0.8f), Screen.height * 299 / 480, nob1.guiTexture.pixelInset.width, nob1.guiTexture.pixelInset.height);
				suwakIdle2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, Screen.width * 215/800, timer - 0.6f), Screen.height * 23 / 48, suwakIdle2.guiTexture.pixelInset.width, suwakIdle2.guiTexture.pixelInset.height);
				suwakActive2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, Screen.width * 215/800, timer - 0.6f), Screen.height * 23 / 48, suwakActive2.guiTexture.pixelInset.width, suwakActive2.guiTexture.pixelInset.height);
				nob2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, Screen.width * 215/800 + soundVolume / 100 * suwakSize, timer - 0.6f), Screen.height * 229 / 480, nob2.guiTexture.pixelInset.width, nob2.guiTexture.pixelInset.height);
				
				float nobPos1 = (nob1.guiTexture.pixelInset.x - suwakActive1.guiTexture.pixelInset.x) / suwakSize;
				suwakActive1.guiTexture.texture = buttons[suwakPosition(nobPos1, false)];
				float nobPos2 = (nob2.guiTexture.pixelInset.x - suwakActive2.guiTexture.pixelInset.x) / suwakSize;
				suwakActive2.guiTexture.texture = buttons[suwakPosition(nobPos2, false)];
				
				if (timer > 1.8) {
					menuStep = 1;
					menuTime = Time.time;
				}
			}
			
			
	//MAIN SETTINGS
			
			if (menuStep == 1) {
				// Applied every frame, so the music source follows StaticScript.musicVol within
				// one frame of any change, including the volume changes made further down.
				gameMusic.volume = StaticScript.musicVol;
				button2.guiTexture.texture = buttons[6];
				// Every frame, all rows are first reset to neutral grey and only the current
				// selection is tinted again below. A highlight therefore lasts only while its
				// condition holds, and a touch highlight disappears on the frame after the finger
				// leaves the box.
				optionsMusic.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
				optionsSound.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
				optionsControls.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
				optionsCamera.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
				optionsInstant.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
				optionsTouch.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
				optionsJoypad.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
				// button2 is reset to alpha 0.5; when it is selected, its alpha is raised to 1
				// instead of tinting it red.
				button2.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
				
				// Escape is read on key release and the cancel button on key press; the else keeps
				// both from firing in one frame. Both jump to exit step 2, which runs further down
				// in this same call.
				if (Input.GetKeyUp(KeyCode.Escape)) {
					menuTime = Time.time;
					menuStep = 2;
					menuSwish();
				}
				
				else
				if (Input.GetKeyDown(buttonConfig.bCancel)) {
					menuTime = Time.time;
					menuStep = 2;
					// Only the cancel-button path sets joyX 5 and joyY 0 here. A joyX outside 1..2
					// is forced back to 1 if the controls row is later reached.
					joyX = 5;
					joyY = 0;
					menuSwish();
				}
				
				// When both axes are inside the ±0.1 dead zone, the menuJoy latch is released.
				// While menuJoy is true no further stick step is taken, so a held stick moves the
				// selection or a volume exactly one step until it is let go.
				if (Input.GetAxis(buttonConfig.VAxis) > -0.1 && Input.GetAxis(buttonConfig.VAxis) < 0.1 && Input.GetAxis(buttonConfig.HAxis) > -0.1 && Input.GetAxis(buttonConfig.HAxis) < 0.1) {
					menuJoy = false;
				}
				
				// A push past 0.9 advances joyY by one, up to 6; a push below -0.9 moves it back,
				// down to 1. When joyY is 0, as several transitions below leave it, only a
				// positive push leaves it, and that selects row 1.
				if (!menuJoy && Input.GetAxis(buttonConfig.VAxis) > 0.9 && joyY < 6) {
					joyY++;
					menuJoy = true;
					menuMove();
				}
				
				else
				if (!menuJoy && Input.GetAxis(buttonConfig.VAxis) < -0.9 && joyY > 1) {
					joyY--;
					menuJoy = true;
					menuMove();
				}
				
				// Rows are numbered 1 music, 2 sound, 3 controls, 4 camera, 5 instant and 6
				// button2; the matching branch re-tints its row by halving green and blue.
				if (joyY == 1) {
					optionsMusic.guiTexture.color = new Color(0.5f, 0.25f, 0.25f, 0.5f);
					if (!menuJoy) {
						// Sideways pushes change the volume only while the latch is clear, so one
						// push gives one 0.1 step.
						if (Input.GetAxis(buttonConfig.HAxis) > 0.9 || Input.GetAxis(buttonConfig.HAxis) < -0.9) {
							float myVol1;
							// The new value starts from the saved integer percentage, not from
							// musicVolume. A saved 50 becomes 0.5, then about 0.6 after a right
							// push, and is written back as 60. At 100, a further right push is
							// clamped to 1 and stays at 100.
							myVol1 = PlayerPrefs.GetInt("musicVolume") / 100f;
							if (Input.GetAxis(buttonConfig.HAxis) > 0.9) {
								myVol1 += 0.1f;
							}
							else {
								myVol1 -= 0.1f;
							}
							if (myVol1 < 0) {
								myVol1 = 0;
							}
							if (myVol1 > 1) {
								myVol1 = 1;
							}
							// The knob is placed from the bar's current x, which has settled by
							// now, so it lands exactly at the new fraction of suwakSize.
							nob1.guiTexture.pixelInset = new Rect(suwakActive1.guiTexture.pixelInset.x + suwakSize * myVol1, nob1.guiTexture.pixelInset.y, nob1.guiTexture.pixelInset.width, nob1.guiTexture.pixelInset.height);
							suwakActive1.guiTexture.texture = buttons[suwakPosition(myVol1, false)];
							musicVolume = myVol1 * 100;
							PlayerPrefs.SetInt("musicVolume", (int)musicVolume);
							StaticScript.updateVolumes();
							buttonMute.guiTexture.texture = buttons[10];
							// Setting the latch and calling menuMove make the change count as one
							// stick move, like a row change.
							menuJoy = true;
							menuMove();
						}
					}
				}
				
				else
				if (joyY == 2) {
					// Works like the music branch, but reads and writes soundVolume and moves nob2
					// on the second bar.
					optionsSound.guiTexture.color = new Color(0.5f, 0.25f, 0.25f, 0.5f);
					if (!menuJoy) {
						if (Input.GetAxis(buttonConfig.HAxis) > 0.9 || Input.GetAxis(buttonConfig.HAxis) < -0.9) {
							float myVol2;
							myVol2 = PlayerPrefs.GetInt("soundVolume") / 100f;
							if (Input.GetAxis(buttonConfig.HAxis) > 0.9) {
								myVol2 += 0.1f;
							}
							else {
								myVol2 -= 0.1f;
							}
							if (myVol2 < 0) {
								myVol2 = 0;
							}
							if (myVol2 > 1) {
								myVol2 = 1;
							}
							nob2.guiTexture.pixelInset = new Rect(suwakActive2.guiTexture.pixelInset.x + suwakSize * myVol2, nob2.guiTexture.pixelInset.y, nob2.guiTexture.pixelInset.width, nob2.guiTexture.pixelInset.height);
							suwakActive2.guiTexture.texture = buttons[suwakPosition(myVol2, false)];
							soundVolume = myVol2 * 100;
							PlayerPrefs.SetInt("soundVolume", (int)soundVolume);
							StaticScript.updateVolumes();
							buttonMute.guiTexture.texture = buttons[10];
							menuJoy = true;
							menuMove();
						}
					}
				}
				
				else
				if (joyY == 3) {
					// On the controls row, sideways pushes move joyX between 1 (optionsTouch) and
					// 2 (optionsJoypad). joyX changes even while the single controls button is
					// still shown, but menuMove is called only once that button sits at
					// Screen.width and the pair is visible.
					if (!menuJoy && Input.GetAxis(buttonConfig.HAxis) > 0.9 && joyX < 2) {
						joyX++;
						if (optionsControls.guiTexture.pixelInset.x >= Screen.width) {
							menuMove();
						}
						menuJoy = true;
					}
					
					else
					if (!menuJoy && Input.GetAxis(buttonConfig.HAxis) < -0.9 && joyX > 1) {
						joyX--;
						if (optionsControls.guiTexture.pixelInset.x >= Screen.width) {
							menuMove();
						}
						menuJoy = true;
					}
					
					// joyX may arrive as 5 from the cancel path or 0 from the camera path. Any
					// value outside 1..2 becomes 1, so the highlight and action below always have
					// a target.
					if (joyX > 2 || joyX < 1) {
						joyX = 1;
					}
					
					// optionsControls.x below Screen.width means the single controls button is
					// still on screen; step 3 parks it at exactly Screen.width. In that case the
					// button is tinted, otherwise joyX picks whether optionsTouch or optionsJoypad
					// is tinted.
					if (optionsControls.guiTexture.pixelInset.x < Screen.width) {
						optionsControls.guiTexture.color = new Color(0.5f, 0.25f, 0.25f, 0.5f);
					}
					
					else
					if (joyX == 1) {
						optionsTouch.guiTexture.color = new Color(0.5f, 0.25f, 0.25f, 0.5f);
					}
					
					else
					if (joyX == 2) {
						optionsJoypad.guiTexture.color = new Color(0.5f, 0.25f, 0.25f, 0.5f);
					}
				}
				
				else
				if (joyY == 4) {
					optionsCamera.guiTexture.color = new Color(0.5f, 0.25f, 0.25f, 0.5f);
				}
				
				else
				if (joyY == 5) {
					optionsInstant.guiTexture.color = new Color(0.5f, 0.25f, 0.25f, 0.5f);
				}
				
				else
				if (joyY == 6) {
					button2.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 1);
				}
				
				
				// The action button acts on the highlighted row. Rows 1 and 2 have no action here
				// because their values change directly with sideways pushes.
				if (Input.GetKeyDown(buttonConfig.bAction)) {
					if (joyY == 3) {
						// The first press on the controls row runs step 3, which swaps the
						// controls button for the touch/joypad pair and returns here. A second
						// press then picks step 4 or step 44 according to joyX.
						if (optionsControls.guiTexture.pixelInset.x < Screen.width) {
							menuStep = 3;
							menuTime = Time.time;
							menuSwish();
						}
						
						else {
							// menuSwish plays before joyX is checked; joyX was already clamped to
							// 1..2 above, so one of the two branches always runs.
							menuSwish();
							if (joyX == 1) {
								menuStep = 4;
								menuTime = Time.time;
							}
							
							else
							if (joyX == 2) {
								// Only the joypad choice resets joyX to 1 and joyY to 0 before
								// leaving; the touch choice keeps them.
								menuStep = 44;
								menuTime = Time.time;
								joyX = 1;
								joyY = 0;
							}
						}
					}
					
					else
					if (joyY == 5) {
						menuStep = 5;
						menuTime = Time.time;
						joyX = 1;
						joyY = 0;
						menuSwish();
					}
					
					else
					if (joyY == 4) {
						menuStep = 6;
						menuTime = Time.time;
						// The saved zoom is clamped to 10.2..20 before it is applied to the main
						// camera. A missing key reads as 0 from PlayerPrefs.GetFloat and becomes
						// 10.2; a saved 25 becomes 20.
						float currentZoom = 0;
						currentZoom = PlayerPrefs.GetFloat("cameraZoom");
						if (currentZoom > 20f) {
							currentZoom = 20f;
						}
						if (currentZoom < 10.2f) {
							currentZoom = 10.2f;
						}
						Camera.main.orthographicSize = currentZoom;
						joyX = 0;
						joyY = 0;
						menuSwish();
					}
					
					else
					if (joyY == 6) {
						// Selecting button2 behaves like cancel: it exits to step 2 with joyX 5
						// and joyY 0.
						menuStep = 2;
						menuTime = Time.time;
						joyX = 5;
						joyY = 0;
						menuSwish();
					}
				}
				
				// Every active touch is checked each frame. The hover checks below only tint a row
				// or swap button2's texture; transitions happen only in the Ended-phase block,
				// when a finger is lifted.
				for (int i = 0; i < Input.touchCount; i++) {
				
					// button2's hit area is everything right of its left edge and below 130/480 of
					// the screen height; at height 480 that is the bottom 130 px.
					if (Input.GetTouch(i).position.x > button2.guiTexture.pixelInset.x) {
						if (Input.GetTouch(i).position.y < Screen.height * 130 / 480) {
							button2.guiTexture.texture = buttons[7];
						}
					}
						// Which controls hit boxes apply depends on whether the single controls
						// button or the touch/joypad pair is on screen, the same test used for the
						// pad highlight.
						if (optionsControls.guiTexture.pixelInset.x < Screen.width) {
						
							// A hit box covers the middle 60 % of a button's height (from 0.2 to
							// 0.8 of it above its bottom). It runs from the button's left edge to
							// a fixed fraction of the screen width, 64/80 for most rows.
							if (Input.GetTouch(i).position.y > optionsControls.guiTexture.pixelInset.y + optionsControls.guiTexture.pixelInset.height * 0.2f && Input.GetTouch(i).position.y < optionsControls.guiTexture.pixelInset.y + optionsControls.guiTexture.pixelInset.height * 0.8f &&
							Input.GetTouch(i).position.x > optionsControls.guiTexture.pixelInset.x && Input.GetTouch(i).position.x < Screen.width * 64 / 80) {
								optionsControls.guiTexture.color = new Color(0.5f, 0.25f, 0.25f, 0.5f);
							}
						}
						
						else {
							// The touch box uses optionsControls' height and stops at 33/80 of the
							// width, left of where the joypad button starts at 425/800. At width
							// 800, the touch box spans x 125..330 and the joypad box 425..640.
							if (Input.GetTouch(i).position.y > optionsTouch.guiTexture.pixelInset.y + optionsControls.guiTexture.pixelInset.height * 0.2f && Input.GetTouch(i).position.y < optionsTouch.guiTexture.pixelInset.y + optionsControls.guiTexture.pixelInset.height * 0.8f &&
							Input.GetTouch(i).position.x > optionsTouch.guiTexture.pixelInset.x && Input.GetTouch(i).position.x < Screen.width * 33 / 80) {
								optionsTouch.guiTexture.color = new Color(0.5f, 0.25f, 0.25f, 0.5f);
							}
							if (Input.GetTouch(i).position.y > optionsJoypad.guiTexture.pixelInset.y + optionsJoypad.guiTexture.pixelInset.height * 0.2f && Input.GetTouch(i).position.y < optionsJoypad.guiTexture.pixelInset.y + optionsJoypad.guiTexture.pixelInset.height * 0.8f &&
							Input.GetTouch(i).position.x > optionsJoypad.guiTexture.pixelInset.x && Input.GetTouch(i).position.x < Screen.width * 64 / 80) {
								optionsJoypad.guiTexture.color = new Color(0.5f, 0.25f, 0.25f, 0.5f);
							}
						}
						if (Input.GetTouch(i).position.y > optionsCamera.guiTexture.pixelInset.y + optionsCamera.guiTexture.pixelInset.height * 0.2f && Input.GetTouch(i).position.y < optionsCamera.guiTexture.pixelInset.y + optionsCamera.guiTexture.pixelInset.height * 0.8f &&
						Input.GetTouch(i).position.x > optionsCamera.guiTexture.pixelInset.x && Input.GetTouch(i).position.x < Screen.width * 64 / 80) {
							optionsCamera.guiTexture.color = new Color(0.5f, 0.25f, 0.25f, 0.5f);
						}
						
						// The instant row's box starts at the button's bottom edge instead of 0.2
						// of its height.
						if (Input.GetTouch(i).position.y > optionsInstant.guiTexture.pixelInset.y && Input.GetTouch(i).position.y < optionsInstant.guiTexture.pixelInset.y + optionsInstant.guiTexture.pixelInset.height * 0.8f &&
						Input.GetTouch(i).position.x > optionsInstant.guiTexture.pixelInset.x && Input.GetTouch(i).position.x < Screen.width * 64 / 80) {
							optionsInstant.guiTexture.color = new Color(0.5f, 0.25f, 0.25f, 0.5f);
						}
					
						// The music bar accepts touches across its width and from just above the
						// sound bar's top up to the music bar's top, so the gap between the two
						// bars also belongs to the music slider.
						if (Input.GetTouch(i).position.x >= suwakIdle1.guiTexture.pixelInset.x && Input.GetTouch(i).position.x <= suwakIdle1.guiTexture.pixelInset.x + suwakIdle1.guiTexture.pixelInset.width &&
						Input.GetTouch(i).position.y > suwakIdle2.guiTexture.pixelInset.y + suwakIdle2.guiTexture.pixelInset.height && Input.GetTouch(i).position.y <= suwakIdle1.guiTexture.pixelInset.y + suwakIdle1.guiTexture.pixelInset.height) {
							// The knob is centred under the finger by subtracting half its width,
							// then turned into a 0..1 fraction of suwakSize and clamped. For
							// example, bar x 215, suwakSize 400, knob width 40 and a touch at x
							// 435 give knob x 415, volume 0.5 and musicVolume 50. This runs on
							// every frame the finger stays on the bar, so dragging updates the
							// volume continuously.
							float nob1Pos = Input.GetTouch(i).position.x - nob1.guiTexture.pixelInset.width / 2;
							float volume = (nob1Pos - suwakActive1.guiTexture.pixelInset.x) / suwakSize;
							if (volume < 0) {
								volume = 0;
							}
							if (volume > 1) {
								volume = 1;
							}
							nob1.guiTexture.pixelInset = new Rect(suwakActive1.guiTexture.pixelInset.x + suwakSize * volume, nob1.guiTexture.pixelInset.y, nob1.guiTexture.pixelInset.width, nob1.guiTexture.pixelInset.height);
							suwakActive1.guiTexture.texture = buttons[suwakPosition(volume, false)];
							musicVolume = volume * 100;
							PlayerPrefs.SetInt("musicVolume", (int)musicVolume);
							StaticScript.updateVolumes();
							buttonMute.guiTexture.texture = buttons[10];
						}
						
						
						// The sound bar accepts touches only inside its own rectangle; the
						// conversion to a volume is the same as for music.
						if (Input.GetTouch(i).position.x >= suwakIdle2.guiTexture.pixelInset.x && Input.GetTouch(i).position.x <= suwakIdle2.guiTexture.pixelInset.x + suwakIdle2.guiTexture.pixelInset.width &&
						Input.GetTouch(i).position.y >= suwakIdle2.guiTexture.pixelInset.y && Input.GetTouch(i).position.y <= suwakIdle2.guiTexture.pixelInset.y + suwakIdle2.guiTexture.pixelInset.height) {
							float nob2Pos = Input.GetTouch(i).position.x - nob2.guiTexture.pixelInset.width / 2;
							float volume = (nob2Pos - suwakActive2.guiTexture.pixelInset.x) / suwakSize;
							if (volume < 0) {
								volume = 0;
							}
							if (volume > 1) {
								volume = 1;
							}
							nob2.guiTexture.pixelInset = new Rect(suwakActive2.guiTexture.pixelInset.x + suwakSize * volume, nob2.guiTexture.pixelInset.y, nob2.guiTexture.pixelInset.width, nob2.guiTexture.pixelInset.height);
							suwakActive2.guiTexture.texture = buttons[suwakPosition(volume, false)];
							soundVolume = volume * 100;
							PlayerPrefs.SetInt("soundVolume", (int)soundVolume);
							StaticScript.updateVolumes();
							buttonMute.guiTexture.texture = buttons[10];
						}
					
					// Lifting a finger starts the transition for the box it ended in. These checks
					// are not chained with else, so if a release falls in more than one box, the
					// last assignment to menuStep and menuTime wins.
					if (Input.GetTouch(i).phase == TouchPhase.Ended) {
						if (Input.GetTouch(i).position.x > button2.guiTexture.pixelInset.x) {
							if (Input.GetTouch(i).position.y < Screen.height * 130 / 480) {
								menuStep = 2;
								menuTime = Time.time;
								menuSwish();
							}
						}
						if (optionsControls.guiTexture.pixelInset.x < Screen.width) {
						
							if (Input.GetTouch(i).position.y > optionsControls.guiTexture.pixelInset.y + optionsControls.guiTexture.pixelInset.height * 0.2f && Input.GetTouch(i).position.y < optionsControls.guiTexture.pixelInset.y + optionsControls.guiTexture.pixelInset.height * 0.8f &&
							Input.GetTouch(i).position.x > optionsControls.guiTexture.pixelInset.x && Input.GetTouch(i).position.x < Screen.width * 64 / 80) {
								menuStep = 3;
								menuTime = Time.time;
								menuSwish();
							}
						}
						
						else {
							// Releases on the touch or joypad button go straight to steps 4 and
							// 44; unlike the pad path, joyX and joyY are left unchanged.
							if (Input.GetTouch(i).position.y > optionsTouch.guiTexture.pixelInset.y + optionsControls.guiTexture.pixelInset.height * 0.2f && Input.GetTouch(i).position.y < optionsTouch.guiTexture.pixelInset.y + optionsControls.guiTexture.pixelInset.height * 0.8f &&
							Input.GetTouch(i).position.x > optionsTouch.guiTexture.pixelInset.x && Input.GetTouch(i).position.x < Screen.width * 33 / 80) {
								menuStep = 4;
								menuTime = Time.time;
								menuSwish();
							}
							if (Input.GetTouch(i).position.y > optionsJoypad.guiTexture.pixelInset.y + optionsJoypad.guiTexture.pixelInset.height * 0.2f && Input.GetTouch(i).position.y < optionsJoypad.guiTexture.pixelInset.y + optionsJoypad.guiTexture.pixelInset.height * 0.8f &&
							Input.GetTouch(i).position.x > optionsJoypad.guiTexture.pixelInset.x && Input.GetTouch(i).position.x < Screen.width * 64 / 80) {
								menuStep = 44;
								menuTime = Time.time;
								menuSwish();
							}
						}
						
						if (Input.GetTouch(i).position.y > optionsInstant.guiTexture.pixelInset.y && Input.GetTouch(i).position.y < optionsInstant.guiTexture.pixelInset.y + optionsInstant.guiTexture.pixelInset.height * 0.8f &&
						Input.GetTouch(i).position.x > optionsInstant.guiTexture.pixelInset.x && Input.GetTouch(i).position.x < Screen.width * 64 / 80) {
							menuStep = 5;
							menuTime = Time.time;
							menuSwish();
						}
						
						// Uses the same zoom clamp as the pad path before entering the camera
						// step.
						if (Input.GetTouch(i).position.y > optionsCamera.guiTexture.pixelInset.y + optionsCamera.guiTexture.pixelInset.height * 0.2f && Input.GetTouch(i).position.y < optionsCamera.guiTexture.pixelInset.y + optionsCamera.guiTexture.pixelInset.height * 0.8f &&
						Input.GetTouch(i).position.x > optionsCamera.guiTexture.pixelInset.x && Input.GetTouch(i).position.x < Screen.width * 64 / 80) {
							menuStep = 6;
							menuTime = Time.time;
							float currentZoom = 0;
							currentZoom = PlayerPrefs.GetFloat("cameraZoom");
							if (currentZoom > 20f) {
								currentZoom = 20f;
							}
							if (currentZoom < 10.2f) {
								currentZoom = 10.2f;
							}
							Camera.main.orthographicSize = currentZoom;
							menuSwish();
						}
					}
				}
			}
			
			

		//BACK TO MAIN MENU
			if (menuStep == 2) {
				// Exit to the main menu. Rows leave in the reverse order of the entry,
				// optionsMusic first and optionsInstant last, and button2 also waits for offset
				// 0.8.
				timer = (Time.time - menuTime) * 5;
				button2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width - button2.guiTexture.pixelInset.width, Screen.width, timer - 0.8f), 0, button2.guiTexture.pixelInset.width, button2.guiTexture.pixelInset.height);
				
				optionsMusic.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 35 / 800, -Screen.width * 6 / 8, timer), Screen.height * 31 / 48, optionsMusic.guiTexture.pixelInset.width, optionsMusic.guiTexture.pixelInset.height);
				optionsSound.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 2 / 80, -Screen.width * 6 / 8, timer - 0.2f), Screen.height * 24 / 48, optionsSound.guiTexture.pixelInset.width, optionsSound.guiTexture.pixelInset.height);
				optionsCamera.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 195 / 800, -Screen.width * 6 / 8, timer - 0.6f), Screen.height * 10 / 48, optionsCamera.guiTexture.pixelInset.width, optionsCamera.guiTexture.pixelInset.height);
				optionsInstant.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 2 / 8, -Screen.width * 6 / 8, timer - 0.8f), Screen.height * 3 / 48, optionsInstant.guiTexture.pixelInset.width, optionsInstant.guiTexture.pixelInset.height);
				
				suwakIdle1.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 215/800, Screen.width, timer), Screen.height * 30 / 48, suwakIdle1.guiTexture.pixelInset.width, suwakIdle1.guiTexture.pixelInset.height);
				suwakActive1.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 215/800, Screen.width, timer), Screen.height * 30 / 48, suwakActive1.guiTexture.pixelInset.width, suwakActive1.guiTexture.pixelInset.height);
				nob1.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 215/800 + musicVolume / 100 * suwakSize, Screen.width, timer), Screen.height * 299 / 480, nob1.guiTexture.pixelInset.width, nob1.guiTexture.pixelInset.height);
				suwakIdle2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 215/800, Screen.width, timer - 0.2f), Screen.height * 23 / 48, suwakIdle2.guiTexture.pixelInset.width, suwakIdle2.guiTexture.pixelInset.height);
				suwakActive2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 215/800, Screen.width, timer - 0.2f), Screen.height * 23 / 48, suwakActive2.guiTexture.pixelInset.width, suwakActive2.guiTexture.pixelInset.height);
				nob2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 215/800 + soundVolume / 100 * suwakSize, Screen.width, timer - 0.2f), Screen.height * 229 / 480, nob2.guiTexture.pixelInset.width, nob2.guiTexture.pixelInset.height);
				
				// Only the controls element now on screen is animated out. For the pair,
				// optionsTouch goes left and optionsJoypad goes right, each with its size set to
				// 6/8 of the width by 1/6 of the height.
				if (optionsControls.guiTexture.pixelInset.x < Screen.width) {
					optionsControls.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 27 / 80, -Screen.width * 6 / 8, timer - 0.4f), Screen.height * 17 / 48, optionsControls.guiTexture.pixelInset.width, optionsControls.guiTexture.pixelInset.height);
				}
				
				else {
					optionsTouch.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 125 / 800, -Screen.width * 6 / 8, timer), Screen.height * 17 / 48, Screen.width * 6 / 8, Screen.height / 6);
					optionsJoypad.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 425 / 800, Screen.width, timer), Screen.height * 17 / 48, Screen.width * 6 / 8, Screen.height / 6);
				}
				
				// The menu background fades only from timer 1 to 2, after the rows have gone; the
				// exit below waits for timer above 2 (0.4 s), so the fade completes first.
				menuBG.guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0.5f), new Color(0.5f, 0.5f, 0.5f, 0), timer - 1);
				
				// The label fades out over the first 0.2 s.
				label.guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0.5f), new Color(0.5f, 0.5f, 0.5f, 0), timer);
				
				// As in the entry, the knob-to-bar gap now shrinks with the slide, so the active
				// bar empties as it leaves.
				float nobPos1 = (nob1.guiTexture.pixelInset.x - suwakActive1.guiTexture.pixelInset.x) / suwakSize;
				suwakActive1.guiTexture.texture = buttons[suwakPosition(nobPos1, false)];
				float nobPos2 = (nob2.guiTexture.pixelInset.x - suwakActive2.guiTexture.pixelInset.x) / suwakSize;
				suwakActive2.guiTexture.texture = buttons[suwakPosition(nobPos2, false)];
				
				// Hands control to the main menu: menuType becomes "main" and menuStep 11, with a
				// fresh menuTime for its animation.
				if (timer > 2) {
					button2.guiTexture.texture = buttons[8];
					menuType = "main";
					menuStep = 11;
					menuTime = Time.time;
					menuSwish();
				}
			}

		//SELECT CONTROLS
			if (menuStep == 3) {
				// Swaps the single controls button for the touch/joypad pair in 0.2 s. The
				// controls button moves right to exactly Screen.width, which the on-screen tests
				// elsewhere rely on, while the pair slides in from the left to 125/800 and
				// 425/800.
				timer = (Time.time - menuTime) * 5;
				optionsControls.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 27 / 80, Screen.width, timer), Screen.height * 17 / 48, optionsControls.guiTexture.pixelInset.width, optionsControls.guiTexture.pixelInset.height);
				optionsTouch.guiTexture.pixelInset = new Rect(Mathf.Lerp(-Screen.width * 6 / 8, Screen.width * 125 / 800, timer), Screen.height * 17 / 48, Screen.width * 6 / 8, Screen.height / 6);
				optionsJoypad.guiTexture.pixelInset = new Rect(Mathf.Lerp(-Screen.width * 6 / 8, Screen.width * 425 / 800, timer), Screen.height * 17 / 48, Screen.width * 6 / 8, Screen.height / 6);
				// Returns to step 1; that block is above this one, so it runs from the next call.
				if (timer > 1) {
					menuStep = 1;
					menuTime = Time.time;
				}
			}
			
			
	//SELECT TOUCH CONTROLS
		if (menuStep == 4) {
			// Leaving for the touch-control screen. Everything slides off with the same offsets as
			// step 2, but the controls row is always treated as the touch/joypad pair, because
			// step 4 is entered only while the pair is showing.
			timer = (Time.time - menuTime) * 5;
			button2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width - button2.guiTexture.pixelInset.width, Screen.width, timer - 0.8f), 0, button2.guiTexture.pixelInset.width, button2.guiTexture.pixelInset.height);
			
			optionsMusic.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 35 / 800, -Screen.width * 6 / 8, timer), Screen.height * 31 / 48, optionsMusic.guiTexture.pixelInset.width, optionsMusic.guiTexture.pixelInset.height);
			optionsSound.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 2 / 80, -Screen.width * 6 / 8, timer - 0.2f), Screen.height * 24 / 48, optionsSound.guiTexture.pixelInset.width, optionsSound.guiTexture.pixelInset.height);
			
			suwakIdle1.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 215/800, Screen.width, timer), Screen.height * 30 / 48, suwakIdle1.guiTexture.pixelInset.width, suwakIdle1.guiTexture.pixelInset.height);
			suwakActive1.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 215/800, Screen.width, timer), Screen.height * 30 / 48, suwakActive1.guiTexture.pixelInset.width, suwakActive1.guiTexture.pixelInset.height);
			nob1.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 215/800 + musicVolume / 100 * suwakSize, Screen.width, timer), Screen.height * 299 / 480, nob1.guiTexture.pixelInset.width, nob1.guiTexture.pixelInset.height);
			suwakIdle2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 215/800, Screen.width, timer - 0.2f), Screen.height * 23 / 48, suwakIdle2.guiTexture.pixelInset.width, suwakIdle2.guiTexture.pixelInset.height);
			suwakActive2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 215/800, Screen.width, timer - 0.2f), Screen.height * 23 / 48, suwakActive2.guiTexture.pixelInset.width, suwakActive2.guiTexture.pixelInset.height);
			nob2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 215/800 + soundVolume / 100 * suwakSize, Screen.width, timer - 0.2f), Screen.height * 229 / 480, nob2.guiTexture.pixelInset.width, nob2.guiTexture.pixelInset.height);
			
			optionsTouch.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 125 / 800, -Screen.width * 6 / 8, timer - 0.4f), Screen.height * 17 / 48, Screen.width * 6 / 8, Screen.height / 6);
			optionsJoypad.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 425 / 800, Screen.width, timer - 0.4f), Screen.height * 17 / 48, Screen.width * 6 / 8, Screen.height / 6);
			
			optionsCamera.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 195 / 800, -Screen.width * 6 / 8, timer - 0.6f), Screen.height * 10 / 48, optionsCamera.guiTexture.pixelInset.width, optionsCamera.guiTexture.pixelInset.height);
			optionsInstant.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 2 / 8, -Screen.width * 6 / 8, timer - 0.8f), Screen.height * 3 / 48, optionsInstant.guiTexture.pixelInset.width, optionsInstant.guiTexture.pixelInset.height);
			
			
			float nobPos1 = (nob1.guiTexture.pixelInset.x - suwakActive1.guiTexture.pixelInset.x) / suwakSize;
			suwakActive1.guiTexture.texture = buttons[suwakPosition(nobPos1, false)];
			float nobPos2 = (nob2.guiTexture.pixelInset.x - suwakActive2.guiTexture.pixelInset.x) / suwakSize;
			suwakActive2.guiTexture.texture = buttons[suwakPosition(nobPos2, false)];
			
			// The label fades between timer 0.8 and 1.8, in step with the last rows.
			label.guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0.5f), new Color(0.5f, 0.5f, 0.5f, 0), timer - 0.8f);
			
			// At timer 1.8 the screen hands over to menuType "touch", restarting at step 0 with a
			// fresh menuTime.
			if (timer > 1.8) {
				menuType = "touch";
				menuStep = 0;
				menuTime = Time.time;
				menuSwish();
			}
		}
		
	//SELECT JOYPAD CONTROLS
		if (menuStep == 44) {
			// Same exit as step 4, except that button2 is left where it is and the next menuType
			// is "joy".
			timer = (Time.time - menuTime) * 5;
			
			optionsMusic.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 35 / 800, -Screen.width * 6 / 8, timer), Screen.height * 31 / 48, optionsMusic.guiTexture.pixelInset.width, optionsMusic.guiTexture.pixelInset.height);
			optionsSound.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 2 / 80, -Screen.width * 6 / 8, timer - 0.2f), Screen.height * 24 / 48, optionsSound.guiTexture.pixelInset.width, optionsSound.guiTexture.pixelInset.height);
			
			suwakIdle1.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 215/800, Screen.width, timer), Screen.height * 30 / 48, suwakIdle1.guiTexture.pixelInset.width, suwakIdle1.guiTexture.pixelInset.height);
			suwakActive1.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 215/800, Screen.width, timer), Screen.height * 30 / 48, suwakActive1.guiTexture.pixelInset.width, suwakActive1.guiTexture.pixelInset.height);
			nob1.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 215/800 + musicVolume / 100 * suwakSize, Screen.width, timer), Screen.height * 299 / 480, nob1.guiTexture.pixelInset.width, nob1.guiTexture.pixelInset.height);
			suwakIdle2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 215/800, Screen.width, timer - 0.2f), Screen.height * 23 / 48, suwakIdle2.guiTexture.pixelInset.width, suwakIdle2.guiTexture.pixelInset.height);
			suwakActive2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 215/800, Screen.width, timer - 0.2f), Screen.height * 23 / 48, suwakActive2.guiTexture.pixelInset.width, suwakActive2.guiTexture.pixelInset.height);
			nob2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 215/800 + soundVolume / 100 * suwakSize, Screen.width, timer - 0.2f), Screen.height * 229 / 480, nob2.guiTexture.pixelInset.width, nob2.guiTexture.pixelInset.height);
			
			// The touch and joypad buttons leave from the pair positions set by step 3.
			optionsTouch.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 125 / 800, -Screen.width * 6 / 8, timer - 0.4f), Screen.height * 17 / 48, Screen.width * 6 / 8, Screen.height / 6);
			optionsJoypad.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 425 / 800, Screen.width, timer - 0.4f), Screen.height * 17 / 48, Screen.width * 6 / 8, Screen.height / 6);
			
			optionsCamera.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 195 / 800, -Screen.width * 6 / 8, timer - 0.6f), Screen.height * 10 / 48, optionsCamera.guiTexture.pixelInset.width, optionsCamera.guiTexture.pixelInset.height);
			optionsInstant.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 2 / 8, -Screen.width * 6 / 8, timer - 0.8f), Screen.height * 3 / 48, optionsInstant.guiTexture.pixelInset.width, optionsInstant.guiTexture.pixelInset.height);
			
			
			float nobPos1 = (nob1.guiTexture.pixelInset.x - suwakActive1.guiTexture.pixelInset.x) / suwakSize;
			suwakActive1.guiTexture.texture = buttons[suwakPosition(nobPos1, false)];
			float nobPos2 = (nob2.guiTexture.pixelInset.x - suwakActive2.guiTexture.pixelInset.x) / suwakSize;
			suwakActive2.guiTexture.texture = buttons[suwakPosition(nobPos2, false)];
			
			label.guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0.5f), new Color(0.5f, 0.5f, 0.5f, 0), timer - 0.8f);
			
			if (timer > 1.8) {
				menuType = "joy";
				menuStep = 0;
				menuTime = Time.time;
				menuSwish();
			}
		}
		
		
	//SELECT INSTANT SCORE
		if (menuStep == 5) {
			// Exit for the instant option. Like step 2 it checks which controls element is on
			// screen, but it leaves button2 and the background alone and hands over to menuType
			// "instantStart" at timer 1.8.
			timer = (Time.time - menuTime) * 5;
			
			optionsMusic.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 35 / 800, -Screen.width * 6 / 8, timer), Screen.height * 31 / 48, optionsMusic.guiTexture.pixelInset.width, optionsMusic.guiTexture.pixelInset.height);
			optionsSound.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 2 / 80, -Screen.width * 6 / 8, timer - 0.2f), Screen.height * 24 / 48, optionsSound.guiTexture.pixelInset.width, optionsSound.guiTexture.pixelInset.height);
			
			suwakIdle1.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 215/800, Screen.width, timer), Screen.height * 30 / 48, suwakIdle1.guiTexture.pixelInset.width, suwakIdle1.guiTexture.pixelInset.height);
			suwakActive1.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 215/800, Screen.width, timer), Screen.height * 30 / 48, suwakActive1.guiTexture.pixelInset.width, suwakActive1.guiTexture.pixelInset.height);
			nob1.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 215/800 + musicVolume / 100 * suwakSize, Screen.width, timer), Screen.height * 299 / 480, nob1.guiTexture.pixelInset.width, nob1.guiTexture.pixelInset.height);
			suwakIdle2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 215/800, Screen.width, timer - 0.2f), Screen.height * 23 / 48, suwakIdle2.guiTexture.pixelInset.width, suwakIdle2.guiTexture.pixelInset.height);
			suwakActive2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 215/800, Screen.width, timer - 0.2f), Screen.height * 23 / 48, suwakActive2.guiTexture.pixelInset.width, suwakActive2.guiTexture.pixelInset.height);
			nob2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 215/800 + soundVolume / 100 * suwakSize, Screen.width, timer - 0.2f), Screen.height * 229 / 480, nob2.guiTexture.pixelInset.width, nob2.guiTexture.pixelInset.height);
			
			// Step 5 can be entered with either the controls button or the touch/joypad pair on
			// screen, so only the visible one is moved.
			if (optionsControls.guiTexture.pixelInset.x < Screen.width) {
				optionsControls.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 27 / 80, -Screen.width * 6 / 8, timer - 0.4f), Screen.height * 17 / 48, optionsControls.guiTexture.pixelInset.width, optionsControls.guiTexture.pixelInset.height);
			}
			
			else {
				optionsTouch.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 125 / 800, -Screen.width * 6 / 8, timer), Screen.height * 17 / 48, Screen.width * 6 / 8, Screen.height / 6);
				optionsJoypad.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 425 / 800, Screen.width, timer), Screen.height * 17 / 48, Screen.width * 6 / 8, Screen.height / 6);
			}
			
			optionsCamera.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 195 / 800, -Screen.width * 6 / 8, timer - 0.6f), Screen.height * 10 / 48, optionsCamera.guiTexture.pixelInset.width, optionsCamera.guiTexture.pixelInset.height);
			optionsInstant.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 2 / 8, -Screen.width * 6 / 8, timer - 0.8f), Screen.height * 3 / 48, optionsInstant.guiTexture.pixelInset.width, optionsInstant.guiTexture.pixelInset.height);
			
			
			float nobPos1 = (nob1.guiTexture.pixelInset.x - suwakActive1.guiTexture.pixelInset.x) / suwakSize;
			suwakActive1.guiTexture.texture = buttons[suwakPosition(nobPos1, false)];
			float nobPos2 = (nob2.guiTexture.pixelInset.x - suwakActive2.guiTexture.pixelInset.x) / suwakSize;
			suwakActive2.guiTexture.texture = buttons[suwakPosition(nobPos2, false)];
			
			label.guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0.5f), new Color(0.5f, 0.5f, 0.5f, 0), timer - 0.8f);
			
			if (timer > 1.8) {
				menuType = "instantStart";
				menuStep = 0;
				menuTime = Time.time;
				menuSwish();
			}
		}
		
	//SELECT CAMERA SCALE
		if (menuStep == 6) {
			// Exit for the camera option. The main camera's orthographicSize was already set from
			// the clamped saved zoom when this step was chosen.
			timer = (Time.time - menuTime) * 5;
			
			optionsMusic.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 35 / 800, -Screen.width * 6 / 8, timer), Screen.height * 31 / 48, optionsMusic.guiTexture.pixelInset.width, optionsMusic.guiTexture.pixelInset.height);
			optionsSound.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 2 / 80, -Screen.width * 6 / 8, timer - 0.2f), Screen.height * 24 / 48, optionsSound.guiTexture.pixelInset.width, optionsSound.guiTexture.pixelInset.height);
			
			suwakIdle1.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 215/800, Screen.width, timer), Screen.height * 30 / 48, suwakIdle1.guiTexture.pixelInset.width, suwakIdle1.guiTexture.pixelInset.height);
			suwakActive1.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 215/800, Screen.width, timer), Screen.height * 30 / 48, suwakActive1.guiTexture.pixelInset.width, suwakActive1.guiTexture.pixelInset.height);
			nob1.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 215/800 + musicVolume / 100 * suwakSize, Screen.width, timer), Screen.height * 299 / 480, nob1.guiTexture.pixelInset.width, nob1.guiTexture.pixelInset.height);
			suwakIdle2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 215/800, Screen.width, timer - 0.2f), Screen.height * 23 / 48, suwakIdle2.guiTexture.pixelInset.width, suwakIdle2.guiTexture.pixelInset.height);
			suwakActive2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 215/800, Screen.width, timer - 0.2f), Screen.height * 23 / 48, suwakActive2.guiTexture.pixelInset.width, suwakActive2.guiTexture.pixelInset.height);
			nob2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 215/800 + soundVolume / 100 * suwakSize, Screen.width, timer - 0.2f), Screen.height * 229 / 480, nob2.guiTexture.pixelInset.width, nob2.guiTexture.pixelInset.height);
			
			if (optionsControls.guiTexture.pixelInset.x < Screen.width) {
				optionsControls.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 27 / 80, -Screen.width * 6 / 8, timer - 0.4f), Screen.height * 17 / 48, optionsControls.guiTexture.pixelInset.width, optionsControls.guiTexture.pixelInset.height);
			}
			
			else {
				optionsTouch.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 125 / 800, -Screen.width * 6 / 8, timer), Screen.height * 17 / 48, Screen.width * 6 / 8, Screen.height / 6);
				optionsJoypad.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 425 / 800, Screen.width, timer), Screen.height * 17 / 48, Screen.width * 6 / 8, Screen.height / 6);
			}
			
			optionsCamera.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 195 / 800, -Screen.width * 6 / 8, timer - 0.6f), Screen.height * 10 / 48, optionsCamera.guiTexture.pixelInset.width, optionsCamera.guiTexture.pixelInset.height);
			optionsInstant.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width * 2 / 8, -Screen.width * 6 / 8, timer - 0.8f), Screen.height * 3 / 48, optionsInstant.guiTexture.pixelInset.width, optionsInstant.guiTexture.pixelInset.height);
			
			
			float nobPos1 = (nob1.guiTexture.pixelInset.x - suwakActive1.guiTexture.pixelInset.x) / suwakSize;
			suwakActive1.guiTexture.texture = buttons[suwakPosition(nobPos1, false)];
			float nobPos2 = (nob2.guiTexture.pixelInset.x - suwakActive2.guiTexture.pixelInset.x) / suwakSize;
			suwakActive2.guiTexture.texture = buttons[suwakPosition(nobPos2, false)];
			
			// The title screen is hidden at once, and the background fades together with the
			// label, so both are transparent by timer 1.8, when menuType becomes "cameraScale".
			titleScreen.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0);
			label.guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0.5f), new Color(0.5f, 0.5f, 0.5f, 0), timer - 0.8f);
			menuBG.guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0.5f), new Color(0.5f, 0.5f, 0.5f, 0), timer - 0.8f);
			
			if (timer > 1.8) {
				menuType = "cameraScale";
				menuStep = 0;
				menuTime = Time.time;
				menuSwish();
			}
		}
	}

}
