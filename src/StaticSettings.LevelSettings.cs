/*
 * Runs one frame of an in-game settings overlay as a state machine: the string menuType picks the
 * screen (settings list, touch pad editor, instant start choice, camera zoom, controller binding)
 * and menuStep picks the phase, normally intro animation, interactive step, then exit animation.
 * Each phase derives timer from menuTime and Time.realtimeSinceStartup and feeds it to clamped
 * Lerp calls, so every step change also resets menuTime. Keyboard, joystick and touch all drive
 * the shared joyX, joyY and menuJoy cursor state, and chosen values are written to PlayerPrefs.
 * Sub-screens hand back to the list by setting menuType to "settings" with step 10 or 1.
 */
using UnityEngine;

public partial class StaticSettings : MonoBehaviour {
	
	/// <summary>
	/// Meant to be called once per frame while the overlay is open; it returns true only on the
	/// frame the settings list finishes closing. The phases are separate if blocks checked in
	/// order, so one call can pass through several of them: step 0 falls into step 1, steps 1 and
	/// 10 fall into step 2, and step 2 falls into whichever transition it picked.
	/// Time.realtimeSinceStartup is not affected by Time.timeScale, so the animations keep running
	/// even when game time is scaled to zero. gameMusic is touched only by the settings list.
	/// </summary>
	public bool levelSettings(AudioSource gameMusic){
		// Settings list. The joyY rows are: 1 music slider, 2 sound slider, 3 controls (split into
		// touch at joyX 1 and joypad at joyX 2 once expanded), 4 camera zoom, 5 instant start, 6
		// the back button (button2). joyY 0 means no row is highlighted.
		if (menuType == "settings"){
			// Entry phase. It stamps the start time, clears the row cursor and sets joyX to 1,
			// then carries on into step 1 within the same call, because that block is tested next.
			if (menuStep == 0){
				menuTime = Time.realtimeSinceStartup;
				menuStep = 1;
				joyY = 0;
				joyX = 1;
				menuSwish();
			}
			if (menuStep == 1){
				// timer advances five units per second, so one unit is 0.2 s. Every Lerp below
				// clamps its t to 0..1, so subtracting an offset delays that element: with an
				// offset of 0.8 an element stays put until timer 0.8 (0.16 s) and arrives at timer
				// 1.8 (0.36 s).
				timer = (Time.realtimeSinceStartup - menuTime)*5f;
				// One-time setup. The label alpha is exactly zero only while the label is hidden,
				// because every exit animation clamps its fade to alpha 0. The enabling happens
				// here rather than in step 0 so that the touch editor, which re-enters at step 1,
				// also gets every list element switched back on.
				if (label.guiTexture.color.a == 0){
					label.guiTexture.texture = buttons[7];
					button2.guiTexture.enabled = true;
					menuBG.guiTexture.enabled = true;
					label.guiTexture.enabled = true;
					optionsCamera.guiTexture.enabled = true;
					optionsControls.guiTexture.enabled = true;
					optionsInstant.guiTexture.enabled = true;
					optionsJoypad.guiTexture.enabled = true;
					optionsMusic.guiTexture.enabled = true;
					optionsSound.guiTexture.enabled = true;
					optionsTouch.guiTexture.enabled = true;
					nob1.guiTexture.enabled = true;
					nob2.guiTexture.enabled = true;
					suwakActive1.guiTexture.enabled = true;
					suwakActive2.guiTexture.enabled = true;
					suwakIdle1.guiTexture.enabled = true;
					suwakIdle2.guiTexture.enabled = true;
				}
				// The background fades in only while it is below half alpha. When the list comes
				// back from the touch editor the background was never faded out, so this test
				// stops it from restarting at transparent.
				if (menuBG.guiTexture.color.a < 0.5f){
					menuBG.guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0f), new Color(0.5f, 0.5f, 0.5f, 0.5f), timer);
				}
				// The label fades in over one timer unit, 0.2 s. Its alpha is what the setup test
				// above reads on the next frame.
				label.guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0f), new Color(0.5f, 0.5f, 0.5f, 0.5f), timer);
				button2.guiTexture.texture = buttons[0];
				// button2 slides in from beyond the right edge until its right side meets the
				// screen edge, taking one unit with no delay.
				button2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, Screen.width - button2.guiTexture.pixelInset.width, timer), 0, button2.guiTexture.pixelInset.width, button2.guiTexture.pixelInset.height);
				
				// The row labels come in from -6/8 of the screen width with staggered offsets:
				// instant (0) arrives first and music (0.8) last, bottom row to top row. Positions
				// are integer fractions of Screen.width and Screen.height and truncate, so on a
				// 1280 px wide screen Screen.width*35/800 is 56.
				optionsMusic.guiTexture.pixelInset = new Rect(Mathf.Lerp(-Screen.width*6/8, Screen.width*35/800, (timer - 0.8f)), (Screen.height*31/48), optionsMusic.guiTexture.pixelInset.width, optionsMusic.guiTexture.pixelInset.height);
				optionsSound.guiTexture.pixelInset = new Rect(Mathf.Lerp(-Screen.width*6/8, Screen.width*2/80, (timer - 0.6f)), (Screen.height*24/48), optionsSound.guiTexture.pixelInset.width, optionsSound.guiTexture.pixelInset.height);
				optionsControls.guiTexture.pixelInset = new Rect(Mathf.Lerp(-Screen.width*6/8, Screen.width*27/80, (timer - 0.4f)), (Screen.height*17/48), optionsControls.guiTexture.pixelInset.width, optionsControls.guiTexture.pixelInset.height);
				optionsCamera.guiTexture.pixelInset = new Rect(Mathf.Lerp(-Screen.width*6/8, Screen.width*195/800, (timer - 0.2f)), (Screen.height*10/48), optionsCamera.guiTexture.pixelInset.width, optionsCamera.guiTexture.pixelInset.height);
				optionsInstant.guiTexture.pixelInset = new Rect(Mathf.Lerp(-Screen.width*6/8, Screen.width*2/8, (timer - 0)), (Screen.height*03/48), optionsInstant.guiTexture.pixelInset.width, optionsInstant.guiTexture.pixelInset.height);
				
				// Tracks and knobs come in from the right edge. The knob target adds
				// musicVolume/100 of suwakSize to the track start, so with musicVolume 40 and
				// suwakSize 300 the knob rests 120 px to the right of the track origin.
				suwakIdle1.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, Screen.width*215/800, (timer - 0.8f)), (Screen.height*30/48), suwakIdle1.guiTexture.pixelInset.width, suwakIdle1.guiTexture.pixelInset.height);
				suwakActive1.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, Screen.width*215/800, (timer - 0.8f)), (Screen.height*30/48), suwakActive1.guiTexture.pixelInset.width, suwakActive1.guiTexture.pixelInset.height);
				// The knob uses the same delay as its track, so both start and finish together and
				// only the gap between them changes during the slide.
				nob1.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, (Screen.width*215/800 + musicVolume/100f*suwakSize), (timer - 0.8f)), (Screen.height*299/480), nob1.guiTexture.pixelInset.width, nob1.guiTexture.pixelInset.height);
				suwakIdle2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, Screen.width*215/800, (timer - 0.6f)), (Screen.height*23/48), suwakIdle2.guiTexture.pixelInset.width, suwakIdle2.guiTexture.pixelInset.height);
				suwakActive2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, Screen.width*215/800, (timer - 0.6f)), (Screen.height*23/48), suwakActive2.guiTexture.pixelInset.width, suwakActive2.guiTexture.pixelInset.height);
				nob2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, (Screen.width*215/800 + soundVolume/100f*suwakSize), (timer - 0.6f)), (Screen.height*229/480), nob2.guiTexture.pixelInset.width, nob2.guiTexture.pixelInset.height);
				
				
				// The fill image comes from where the knob sits on screen rather than from the
				// stored volume. During the slide-in the knob's gap to its track is
				// t*musicVolume/100*suwakSize, so with musicVolume 60 at t 0.5 the fraction is 0.3
				// and the fill grows along with the animation.
				var curPos = nob1.guiTexture.pixelInset.x;
				var minPos = suwakActive1.guiTexture.pixelInset.x;
				var soundMax = suwakSize;
				var curSound = (curPos-minPos)/soundMax;
				// The result of suwakPosition for the 0..1 fraction is used as an index into
				// buttons to pick the active track's texture.
				suwakActive1.guiTexture.texture = buttons[suwakPosition(curSound)];
				curPos = nob2.guiTexture.pixelInset.x;
				minPos = suwakActive2.guiTexture.pixelInset.x;
				curSound = (curPos-minPos)/soundMax;
				suwakActive2.guiTexture.texture = buttons[suwakPosition(curSound)];
				
				// Once every element has arrived (timer above 1.8, 0.36 s), the scale bars are
				// shown at half alpha, settingsButtonIdle is sent to the _levelManager object, and
				// the interactive step starts in this same call.
				if (timer > 1.8f){
					cameraScaleBars.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
					cameraScaleBars.guiTexture.enabled = true;
					GameObject.Find("_levelManager").SendMessage("settingsButtonIdle");
					menuStep = 2;
					menuTime = Time.realtimeSinceStartup;
				}
			}
			// Re-entry from the instant start, camera and binding screens. The list elements were
			// never disabled, and joyX and joyY are not reset, so the row chosen by the
			// sub-screen's exit stays highlighted. Only the label texture, the back button image
			// and the row colours are reset before the same slide-in plays.
			if (menuStep == 10){
				timer = (Time.realtimeSinceStartup - menuTime)*5f;
				// This runs on the first frame because the sub-screen's exit fade left the label
				// at exactly zero alpha.
				if (label.guiTexture.color.a == 0){
					label.guiTexture.texture = buttons[7];
					button2.guiTexture.texture = buttons[0];
					optionsControls.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
					optionsCamera.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
					optionsInstant.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
					optionsTouch.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
					optionsJoypad.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
				}
				label.guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0f), new Color(0.5f, 0.5f, 0.5f, 0.5f), timer);
				// The controls label always comes back in collapsed form from the left, even when
				// the list was left in split mode, so re-entry always starts with row 3 as a
				// single item.
				optionsMusic.guiTexture.pixelInset = new Rect(Mathf.Lerp(-Screen.width*6/8, Screen.width*35/800, (timer - 0.8f)), (Screen.height*31/48), optionsMusic.guiTexture.pixelInset.width, optionsMusic.guiTexture.pixelInset.height);
				optionsSound.guiTexture.pixelInset = new Rect(Mathf.Lerp(-Screen.width*6/8, Screen.width*2/80, (timer - 0.6f)), (Screen.height*24/48), optionsSound.guiTexture.pixelInset.width, optionsSound.guiTexture.pixelInset.height);
				optionsControls.guiTexture.pixelInset = new Rect(Mathf.Lerp(-Screen.width*6/8, Screen.width*27/80, (timer - 0.4f)), (Screen.height*17/48), optionsControls.guiTexture.pixelInset.width, optionsControls.guiTexture.pixelInset.height);
				optionsCamera.guiTexture.pixelInset = new Rect(Mathf.Lerp(-Screen.width*6/8, Screen.width*195/800, (timer - 0.2f)), (Screen.height*10/48), optionsCamera.guiTexture.pixelInset.width, optionsCamera.guiTexture.pixelInset.height);
				optionsInstant.guiTexture.pixelInset = new Rect(Mathf.Lerp(-Screen.width*6/8, Screen.width*2/8, (timer - 0)), (Screen.height*03/48), optionsInstant.guiTexture.pixelInset.width, optionsInstant.guiTexture.pixelInset.height);
				
				suwakIdle1.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, Screen.width*215/800, (timer - 0.8f)), (Screen.height*30/48), suwakIdle1.guiTexture.pixelInset.width, suwakIdle1.guiTexture.pixelInset.height);
				suwakActive1.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, Screen.width*215/800, (timer - 0.8f)), (Screen.height*30/48), suwakActive1.guiTexture.pixelInset.width, suwakActive1.guiTexture.pixelInset.height);
				nob1.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, (Screen.width*215/800 + musicVolume/100f*suwakSize), (timer - 0.8f)), (Screen.height*299/480), nob1.guiTexture.pixelInset.width, nob1.guiTexture.pixelInset.height);
				suwakIdle2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, Screen.width*215/800, (timer - 0.6f)), (Screen.height*23/48), suwakIdle2.guiTexture.pixelInset.width, suwakIdle2.guiTexture.pixelInset.height);
				suwakActive2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, Screen.width*215/800, (timer - 0.6f)), (Screen.height*23/48), suwakActive2.guiTexture.pixelInset.width, suwakActive2.guiTexture.pixelInset.height);
				nob2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, (Screen.width*215/800 + soundVolume/100f*suwakSize), (timer - 0.6f)), (Screen.height*229/480), nob2.guiTexture.pixelInset.width, nob2.guiTexture.pixelInset.height);
				
				var curPos = nob1.guiTexture.pixelInset.x;
				var minPos = suwakActive1.guiTexture.pixelInset.x;
				var soundMax = suwakSize;
				var curSound = (curPos-minPos)/soundMax;
				suwakActive1.guiTexture.texture = buttons[suwakPosition(curSound)];
				curPos = nob2.guiTexture.pixelInset.x;
				minPos = suwakActive2.guiTexture.pixelInset.x;
				curSound = (curPos-minPos)/soundMax;
				suwakActive2.guiTexture.texture = buttons[suwakPosition(curSound)];
				
				// Unlike step 1, this step leaves the scale bars and the level manager alone; they
				// stayed as the first entry set them.
				if (timer > 1.8f){
					menuStep = 2;
					menuTime = Time.realtimeSinceStartup;
				}
			}
			// Interactive list. Each frame starts by painting every row and button2 in the neutral
			// colour, and the highlighted or touched item is repainted below. This way a highlight
			// lasts only as long as its row is selected or touched, and nothing has to remember
			// the previous row.
			if (menuStep == 2){
				button2.guiTexture.texture = buttons[0];
				button2.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
				optionsMusic.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
				optionsSound.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
				optionsControls.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
				optionsCamera.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
				optionsInstant.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
				optionsTouch.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
				optionsJoypad.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
				
				
				//Back to menu
				if (Input.GetKeyUp(KeyCode.Escape) || Input.GetKeyDown(buttonConfig.bCancel)){
					// Escape or the configured cancel key closes the list. The scale bars are
					// hidden at once, and step 99 starts its slide-out in this same call because
					// it is tested further down.
					cameraScaleBars.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0f);
					cameraScaleBars.guiTexture.enabled = false;
					menuTime = Time.realtimeSinceStartup;
					menuStep = 99;
					menuSwish();
				}
				
				// Joystick latch: menuJoy becomes false only while both axes are inside ±0.1, and
				// every cursor move sets it true. Holding the stick past 0.9 therefore moves one
				// row per push rather than one row per frame.
				if (Input.GetAxis(buttonConfig.VAxis) > -0.1f && Input.GetAxis(buttonConfig.VAxis) < 0.1f && Input.GetAxis(buttonConfig.HAxis) > -0.1f && Input.GetAxis(buttonConfig.HAxis) < 0.1f){
					menuJoy = false;
				}
				// A vertical value above 0.9 raises joyY toward the back button (row 6), and below
				// -0.9 lowers it, never below 1. Starting from joyY 0, only the first push can
				// select anything.
				if (menuJoy == false && Input.GetAxis(buttonConfig.VAxis) > 0.9f && joyY < 6){
					joyY +=1;
					menuMove();
					menuJoy = true;
					
				}else if (menuJoy == false && Input.GetAxis(buttonConfig.VAxis) < -0.9f && joyY > 1){
					joyY -=1;
					menuMove();
					menuJoy = true;
				}
				
				// Music plays at its full configured volume only while a volume row is
				// highlighted, so the player hears the real level while adjusting it; otherwise it
				// plays at half. The touch loop below can override this for the frame.
				if (joyY == 1 || joyY == 2){
					gameMusic.volume = StaticScript.musicVol;
				}else{
					gameMusic.volume = StaticScript.musicVol/2f;
				}
				
				if (joyY == 1){
					// The highlight tint for a row is a reddish colour at the same half alpha as
					// the neutral colour.
					optionsMusic.guiTexture.color = new Color(0.5f, 0.25f, 0.25f, 0.5f);
					
					
					
					// Horizontal pushes step the music volume by a tenth, starting from the saved
					// PlayerPrefs value rather than from musicVolume. The result is clamped to
					// 0..1, so at 100 a right push gives 1.1, which is pulled back to 1. The knob,
					// fill, field and PlayerPrefs are updated together before
					// StaticScript.updateVolumes is called, and menuJoy latches so one push gives
					// one step.
					if (menuJoy == false)
					if (Input.GetAxis(buttonConfig.HAxis) > 0.9f || Input.GetAxis(buttonConfig.HAxis) < -0.9f){
						var soundMod = PlayerPrefs.GetInt("musicVolume")/100f;
						if (Input.GetAxis(buttonConfig.HAxis) > 0.9f){
							soundMod+= 0.1f;
						}else{
							soundMod-=0.1f;
						}
						if (soundMod < 0) soundMod = 0;
						if (soundMod > 1) soundMod = 1;
						
						// The knob is placed directly at its target instead of animating, because
						// the list is already fully shown in this step.
						nob1.guiTexture.pixelInset = new Rect(suwakActive1.guiTexture.pixelInset.x + suwakSize*soundMod, nob1.guiTexture.pixelInset.y, nob1.guiTexture.pixelInset.width, nob1.guiTexture.pixelInset.height);
						suwakActive1.guiTexture.texture = buttons[suwakPosition(soundMod)];
						musicVolume = soundMod*100f;
						// The volume is saved as a whole number 0..100, the same scale the intro
						// divides by 100 when placing the knob.
						PlayerPrefs.SetInt("musicVolume", (int)musicVolume);
						StaticScript.updateVolumes();
						menuJoy = true;
					}
				}else if (joyY == 2){
					optionsSound.guiTexture.color = new Color(0.5f, 0.25f, 0.25f, 0.5f);
					// Effects volume uses the same stepping with its own knob and track; this row
					// also calls menuMove on each step.
					if (menuJoy == false)
					if (Input.GetAxis(buttonConfig.HAxis) > 0.9f || Input.GetAxis(buttonConfig.HAxis) < -0.9f){
						var soundMod = PlayerPrefs.GetInt("soundVolume")/100f;
						if (Input.GetAxis(buttonConfig.HAxis) > 0.9f){
							soundMod+= 0.1f;
						}else{
							soundMod-=0.1f;
						}
						if (soundMod < 0) soundMod = 0;
						if (soundMod > 1) soundMod = 1;
						
						nob2.guiTexture.pixelInset = new Rect(suwakActive2.guiTexture.pixelInset.x + suwakSize*soundMod, nob2.guiTexture.pixelInset.y, nob2.guiTexture.pixelInset.width, nob2.guiTexture.pixelInset.height);
						suwakActive2.guiTexture.texture = buttons[suwakPosition(soundMod)];
						soundVolume = soundMod*100f;
						PlayerPrefs.SetInt("soundVolume", (int)soundVolume);
						StaticScript.updateVolumes();
						menuMove();
						menuJoy = true;
					}
				}else if (joyY == 3){
					// Row 3 has two modes. While the controls label is on screen (x below
					// Screen.width) it is a single item. After step 3 has slid the label to
					// exactly Screen.width, the row splits into touch (joyX 1) and joypad (joyX
					// 2). Left and right change joyX in either mode, but menuMove is called only
					// in split mode.
					if (menuJoy == false)
					if (Input.GetAxis(buttonConfig.HAxis) > 0.9f && joyX < 2){
						joyX+=1;
						if (optionsControls.guiTexture.pixelInset.x >= Screen.width) menuMove();
						menuJoy = true;
					}else if (menuJoy==false && Input.GetAxis(buttonConfig.HAxis) < -0.9f && joyX > 1){
						joyX-=1;
						if (optionsControls.guiTexture.pixelInset.x >= Screen.width) menuMove();
						menuJoy = true;
					}
					// joyX can arrive as 0, set when the camera screen opens, or out of range; it
					// is forced back to 1 so one half is always highlighted in split mode.
					if (joyX > 2 ||joyX<1) joyX = 1;
					// The same on-screen test picks what gets highlighted: the single label, or
					// the half chosen by joyX.
					if (optionsControls.guiTexture.pixelInset.x < Screen.width){
						optionsControls.guiTexture.color = new Color(0.5f, 0.25f, 0.25f, 0.5f);
					}else{
						if (joyX == 1) optionsTouch.guiTexture.color = new Color(0.5f, 0.25f, 0.25f, 0.5f);
						if (joyX == 2) optionsJoypad.guiTexture.color = new Color(0.5f, 0.25f, 0.25f, 0.5f);
					}
				}else if (joyY == 4){
					optionsCamera.guiTexture.color = new Color(0.5f, 0.25f, 0.25f, 0.5f);
				}else if (joyY == 5){
					optionsInstant.guiTexture.color = new Color(0.5f, 0.25f, 0.25f, 0.5f);
				}else if (joyY == 6){
					// The back button is highlighted by raising its alpha to 1 instead of tinting
					// it.
					button2.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 1f);
				}
				// Action key dispatch by row; rows 1 and 2 have no action. Each branch stamps
				// menuTime, so the target step starts from timer 0, and since those steps are
				// tested further down, it starts in this same call.
				if (Input.GetKeyDown(buttonConfig.bAction)){
					if (joyY == 3){
						// Collapsed controls row: step 3 expands it into the touch and joypad
						// choices while staying inside the list.
						if (optionsControls.guiTexture.pixelInset.x < Screen.width){
							menuStep = 3;
							menuTime = Time.realtimeSinceStartup;
							menuSwish();
						}else{
							// Split row: touch goes to step 4 and keeps the cursor; joypad goes to
							// step 44 and resets the cursor.
							menuSwish();
							if (joyX == 1){
								menuStep = 4;
								menuTime = Time.realtimeSinceStartup;
							}else if (joyX == 2){
								menuStep = 44;
								menuTime = Time.realtimeSinceStartup;
								joyX = 1;joyY = 0;
							}
						}
					}else if (joyY == 5){
						// Instant start row: the cursor is reset because that screen numbers its
						// own rows 1..3.
						menuSwish();
						menuStep = 5;
						menuTime = Time.realtimeSinceStartup;
						joyX = 1;joyY = 0;
					}else if (joyY == 4){
						// Camera row: hidePause with true is sent to the level manager, and the
						// saved zoom is applied to the main camera at once, clamped to 10.2..30,
						// so the zoom screen starts from the stored value. A missing key reads as
						// 0 and becomes 10.2.
						menuSwish();
						GameObject.Find("_levelManager").SendMessage("hidePause", true);
						menuStep = 6;
						menuTime = Time.realtimeSinceStartup;
						var cameraZoom = PlayerPrefs.GetFloat("cameraZoom");
						if (cameraZoom > 30) cameraZoom = 30;
						if (cameraZoom < 10.2f) cameraZoom = 10.2f;
						Camera.main.orthographicSize = cameraZoom;
						// Both cursor values are zeroed here; the row 3 check corrects joyX back
						// to 1 if that row is later highlighted.
						joyX = 0;joyY = 0;
					}else if (joyY == 6){
						// Back button row: the same close path as the cancel key.
						cameraScaleBars.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0f);
						cameraScaleBars.guiTexture.enabled = false;
						menuTime = Time.realtimeSinceStartup;
						menuStep = 99;
						menuSwish();
					}
				}
				// Touch handling. Highlights respond to a finger inside a hit box in any phase,
				// while actions fire only on TouchPhase.Ended, so lifting the finger over an item
				// selects it. Touch positions and pixelInset both measure y upward from the
				// bottom, so y below Screen.height*130/480 is the bottom 27% of the screen, where
				// the back button sits.
				for (var i = 0; i < Input.touchCount; i++){
					if (Input.GetTouch(i).position.x > button2.guiTexture.pixelInset.x){
						if (Input.GetTouch(i).position.y < Screen.height*130/480){
							button2.guiTexture.texture = buttons[1];
						}
					}
					// The row hit boxes cover the middle 60% of an element's height (from 0.2 to
					// 0.8 of it) and run from its left edge to a fixed fraction of the screen
					// width, 64/80 for most rows. Which boxes exist depends on the same
					// collapsed-or-split test that the joystick path uses.
					if (optionsControls.guiTexture.pixelInset.x < Screen.width){
						if (Input.GetTouch(i).position.y > optionsControls.guiTexture.pixelInset.y + optionsControls.guiTexture.pixelInset.height*0.2f && Input.GetTouch(i).position.y < optionsControls.guiTexture.pixelInset.y + optionsControls.guiTexture.pixelInset.height*0.8f){
							if (Input.GetTouch(i).position.x > optionsControls.guiTexture.pixelInset.x){
								if (Input.GetTouch(i).position.x < Screen.width*64/80){
									optionsControls.guiTexture.color = new Color(0.5f, 0.25f, 0.25f, 0.5f);
								}
							}
						}
					}else{
						// In split mode, touch reaches from its left edge to 33/80 of the width
						// and joypad to 64/80. The two rectangles are tested independently of each
						// other.
						if (Input.GetTouch(i).position.y > optionsTouch.guiTexture.pixelInset.y + optionsControls.guiTexture.pixelInset.height*0.2f && Input.GetTouch(i).position.y < optionsTouch.guiTexture.pixelInset.y + optionsControls.guiTexture.pixelInset.height*0.8f){
							if (Input.GetTouch(i).position.x > optionsTouch.guiTexture.pixelInset.x){
								if (Input.GetTouch(i).position.x < Screen.width*33/80){
									optionsTouch.guiTexture.color = new Color(0.5f, 0.25f, 0.25f, 0.5f);
								}
							}
						}
						if (Input.GetTouch(i).position.y > optionsJoypad.guiTexture.pixelInset.y + optionsJoypad.guiTexture.pixelInset.height*0.2f && Input.GetTouch(i).position.y < optionsJoypad.guiTexture.pixelInset.y + optionsJoypad.guiTexture.pixelInset.height*0.8f){
							if (Input.GetTouch(i).position.x > optionsJoypad.guiTexture.pixelInset.x){
								if (Input.GetTouch(i).position.x < Screen.width*64/80){
									optionsJoypad.guiTexture.color = new Color(0.5f, 0.25f, 0.25f, 0.5f);
								}
							}
						}
					}
					
					if (Input.GetTouch(i).position.y > optionsCamera.guiTexture.pixelInset.y + optionsCamera.guiTexture.pixelInset.height*0.2f && Input.GetTouch(i).position.y < optionsCamera.guiTexture.pixelInset.y + optionsCamera.guiTexture.pixelInset.height*0.8f){
						if (Input.GetTouch(i).position.x > optionsCamera.guiTexture.pixelInset.x){
							if (Input.GetTouch(i).position.x < Screen.width*64/80){
								optionsCamera.guiTexture.color = new Color(0.5f, 0.25f, 0.25f, 0.5f);
							}
						}
					}
					
					// The instant row's box starts at its bottom edge rather than 20% up, so it
					// covers the lower 80% of the element.
					if (Input.GetTouch(i).position.y > optionsInstant.guiTexture.pixelInset.y){
						if (Input.GetTouch(i).position.y < optionsInstant.guiTexture.pixelInset.y + optionsInstant.guiTexture.pixelInset.height*0.8f){
							if (Input.GetTouch(i).position.x > optionsInstant.guiTexture.pixelInset.x){
								if (Input.GetTouch(i).position.x < Screen.width*64/80){
									optionsInstant.guiTexture.color = new Color(0.5f, 0.25f, 0.25f, 0.5f);
								}
							}
						}
					}
					
					// Each touch recomputes the music volume: full while the finger is between the
					// bottom of the sound track and the top of the music track, half anywhere
					// else. With several touches, the last one processed decides.
					if (Input.GetTouch(i).position.y >= suwakIdle2.guiTexture.pixelInset.y && Input.GetTouch(i).position.y <= suwakIdle1.guiTexture.pixelInset.y + suwakIdle1.guiTexture.pixelInset.height){
						gameMusic.volume = StaticScript.musicVol;
					}else{
						gameMusic.volume = StaticScript.musicVol/2f;
					}
					
					// Dragging on the music track. The vertical band runs from the top of the
					// sound track to the top of the music track, so it does not overlap the sound
					// track's own band. The knob is centred on the finger by subtracting half its
					// width: with track x 200, suwakSize 300, knob width 40 and a touch at 370,
					// the fraction is (350-200)/300 = 0.5 and the saved volume is 50.
					if (Input.GetTouch(i).position.x >= suwakIdle1.guiTexture.pixelInset.x && Input.GetTouch(i).position.x <= suwakIdle1.guiTexture.pixelInset.x + suwakIdle1.guiTexture.pixelInset.width){
						if (Input.GetTouch(i).position.y > suwakIdle2.guiTexture.pixelInset.y + suwakIdle2.guiTexture.pixelInset.height && Input.GetTouch(i).position.y <= suwakIdle1.guiTexture.pixelInset.y + suwakIdle1.guiTexture.pixelInset.height){
							var curPos = Input.GetTouch(i).position.x - nob1.guiTexture.pixelInset.width/2;
							var minPos = suwakActive1.guiTexture.pixelInset.x;
							var soundMax = suwakSize;
							var curSound = (curPos-minPos)/soundMax;
							// Clamping pins the knob at either end when the finger goes past the
							// track.
							if (curSound < 0) curSound = 0;
							if (curSound > 1) curSound = 1;
							nob1.guiTexture.pixelInset = new Rect(suwakActive1.guiTexture.pixelInset.x + suwakSize*curSound, nob1.guiTexture.pixelInset.y, nob1.guiTexture.pixelInset.width, nob1.guiTexture.pixelInset.height);
							suwakActive1.guiTexture.texture = buttons[suwakPosition(curSound)];
							musicVolume = curSound*100f;
							PlayerPrefs.SetInt("musicVolume", (int)musicVolume);
							StaticScript.updateVolumes();
						}
					}
					// The sound track drag uses only the track's own rectangle as its band, then
					// the same centring, clamping and saving as music.
					if (Input.GetTouch(i).position.x >= suwakIdle2.guiTexture.pixelInset.x && Input.GetTouch(i).position.x <= suwakIdle2.guiTexture.pixelInset.x + suwakIdle2.guiTexture.pixelInset.width){
						if (Input.GetTouch(i).position.y >= suwakIdle2.guiTexture.pixelInset.y && Input.GetTouch(i).position.y <= suwakIdle2.guiTexture.pixelInset.y + suwakIdle2.guiTexture.pixelInset.height){
							var curPos = Input.GetTouch(i).position.x - nob2.guiTexture.pixelInset.width/2;
							var minPos = suwakActive2.guiTexture.pixelInset.x;
							var soundMax = suwakSize;
							var curSound = (curPos-minPos)/soundMax;
							if (curSound < 0) curSound = 0;
							if (curSound > 1) curSound = 1;
							nob2.guiTexture.pixelInset = new Rect(suwakActive2.guiTexture.pixelInset.x + suwakSize*curSound, nob2.guiTexture.pixelInset.y, nob2.guiTexture.pixelInset.width, nob2.guiTexture.pixelInset.height);
							suwakActive2.guiTexture.texture = buttons[suwakPosition(curSound)];
							soundVolume = curSound*100f;
							PlayerPrefs.SetInt("soundVolume", (int)soundVolume);
							StaticScript.updateVolumes();
						}
					}
					
					
					
					// Actions on release. Every check is independent, so if boxes overlap, the
					// last one to set menuStep wins; each sets menuTime so the chosen transition
					// starts fresh.
					if (Input.GetTouch(i).phase == TouchPhase.Ended){
						// Releasing on the back button follows the same close path as the cancel
						// key.
						if (Input.GetTouch(i).position.x > button2.guiTexture.pixelInset.x){
							if (Input.GetTouch(i).position.y < Screen.height*130/480){
								cameraScaleBars.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0f);
								cameraScaleBars.guiTexture.enabled = false;
								menuStep = 99;
								menuTime = Time.realtimeSinceStartup;
								menuSwish();
							}
						}
						// Releasing on the collapsed controls row expands it (step 3); in split
						// mode the two halves lead to the touch editor (step 4) and the binding
						// screen (step 44).
						if (optionsControls.guiTexture.pixelInset.x < Screen.width){
							if (Input.GetTouch(i).position.y > optionsControls.guiTexture.pixelInset.y + optionsControls.guiTexture.pixelInset.height*0.2f && Input.GetTouch(i).position.y < optionsControls.guiTexture.pixelInset.y + optionsControls.guiTexture.pixelInset.height*0.8f){
								if (Input.GetTouch(i).position.x > optionsControls.guiTexture.pixelInset.x){
									if (Input.GetTouch(i).position.x < Screen.width*64/80){
										menuStep = 3;
										menuTime = Time.realtimeSinceStartup;
										menuSwish();
									}
								}
							}
						}else{
							if (Input.GetTouch(i).position.y > optionsTouch.guiTexture.pixelInset.y + optionsControls.guiTexture.pixelInset.height*0.2f && Input.GetTouch(i).position.y < optionsTouch.guiTexture.pixelInset.y + optionsControls.guiTexture.pixelInset.height*0.8f){
								if (Input.GetTouch(i).position.x > optionsTouch.guiTexture.pixelInset.x){
									if (Input.GetTouch(i).position.x < Screen.width*33/80){
										menuStep = 4;
										menuTime = Time.realtimeSinceStartup;
										menuSwish();
									}
								}
							}
							if (Input.GetTouch(i).position.y > optionsJoypad.guiTexture.pixelInset.y + optionsJoypad.guiTexture.pixelInset.height*0.2f && Input.GetTouch(i).position.y < optionsJoypad.guiTexture.pixelInset.y + optionsJoypad.guiTexture.pixelInset.height*0.8f){
								if (Input.GetTouch(i).position.x > optionsJoypad.guiTexture.pixelInset.x){
									if (Input.GetTouch(i).position.x < Screen.width*64/80){
										menuStep = 44;
										menuTime = Time.realtimeSinceStartup;
										menuSwish();
									}
								}
							}
						}
						
						if (Input.GetTouch(i).position.y > optionsInstant.guiTexture.pixelInset.y){
							if (Input.GetTouch(i).position.y < optionsInstant.guiTexture.pixelInset.y + optionsInstant.guiTexture.pixelInset.height*0.8f){
								if (Input.GetTouch(i).position.x > optionsInstant.guiTexture.pixelInset.x){
									if (Input.GetTouch(i).position.x < Screen.width*64/80){
										menuStep = 5;
										menuTime = Time.realtimeSinceStartup;
										menuSwish();
									}
								}
							}
						}
						
						// The camera box repeats the action key's camera path, except that joyX
						// and joyY are left unchanged.
						if (Input.GetTouch(i).position.y > optionsCamera.guiTexture.pixelInset.y + optionsCamera.guiTexture.pixelInset.height*0.2f && Input.GetTouch(i).position.y < optionsCamera.guiTexture.pixelInset.y + optionsCamera.guiTexture.pixelInset.height*0.8f){
							if (Input.GetTouch(i).position.x > optionsCamera.guiTexture.pixelInset.x){
								if (Input.GetTouch(i).position.x < Screen.width*64/80){
									GameObject.Find("_levelManager").SendMessage("hidePause", true);
									menuStep = 6;
									menuTime = Time.realtimeSinceStartup;
									var cameraZoom = PlayerPrefs.GetFloat("cameraZoom");
									if (cameraZoom > 30) cameraZoom = 30;
									if (cameraZoom < 10.2f) cameraZoom = 10.2f;
									Camera.main.orthographicSize = cameraZoom;
									menuSwish();
								}
							}
						}
					}
				}
			}
			//%%%% Back to MENU
			if (menuStep == 99){
				
				// Closing animation, the reverse of step 1. The music row and its slider leave
				// first (offset 0) and instant leaves last (0.8); labels exit to the left and
				// sliders to the right. The label fades over the first unit, and the background
				// only after timer 1, once the rows are mostly gone.
				timer = (Time.realtimeSinceStartup - menuTime)*5f;
				// button2 waits until timer 0.8 and then slides back past the right edge.
				button2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width - button2.guiTexture.pixelInset.width, Screen.width, (timer - 0.8f)), 0, button2.guiTexture.pixelInset.width, button2.guiTexture.pixelInset.height);
				
				optionsMusic.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*35/800, -Screen.width*6/8, (timer - 0f)), (Screen.height*31/48), optionsMusic.guiTexture.pixelInset.width, optionsMusic.guiTexture.pixelInset.height);
				optionsSound.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*2/80, -Screen.width*6/8, (timer - 0.2f)), (Screen.height*24/48), optionsSound.guiTexture.pixelInset.width, optionsSound.guiTexture.pixelInset.height);
				optionsCamera.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*195/800, -Screen.width*6/8, (timer - 0.6f)), (Screen.height*10/48), optionsCamera.guiTexture.pixelInset.width, optionsCamera.guiTexture.pixelInset.height);
				optionsInstant.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*2/8, -Screen.width*6/8, (timer - 0.8f)), (Screen.height*03/48), optionsInstant.guiTexture.pixelInset.width, optionsInstant.guiTexture.pixelInset.height);
				
				
				
				
				
				suwakIdle1.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*215/800, Screen.width, (timer - 0f)), (Screen.height*30/48), suwakIdle1.guiTexture.pixelInset.width, suwakIdle1.guiTexture.pixelInset.height);
				suwakActive1.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*215/800, Screen.width, (timer - 0f)), (Screen.height*30/48), suwakActive1.guiTexture.pixelInset.width, suwakActive1.guiTexture.pixelInset.height);
				// The knob starts from its volume position and ends at the right edge together
				// with its track, so knob and track line up once the slide ends.
				nob1.guiTexture.pixelInset = new Rect(Mathf.Lerp((Screen.width*215/800 + musicVolume/100f*suwakSize), Screen.width, (timer - 0f)), (Screen.height*299/480), nob1.guiTexture.pixelInset.width, nob1.guiTexture.pixelInset.height);
				suwakIdle2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*215/800, Screen.width, (timer - 0.2f)), (Screen.height*23/48), suwakIdle2.guiTexture.pixelInset.width, suwakIdle2.guiTexture.pixelInset.height);
				suwakActive2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*215/800, Screen.width, (timer - 0.2f)), (Screen.height*23/48), suwakActive2.guiTexture.pixelInset.width, suwakActive2.guiTexture.pixelInset.height);
				nob2.guiTexture.pixelInset = new Rect(Mathf.Lerp((Screen.width*215/800 + soundVolume/100f*suwakSize), Screen.width, (timer - 0.2f)), (Screen.height*229/480), nob2.guiTexture.pixelInset.width, nob2.guiTexture.pixelInset.height);
				
				//Hide controls setings
				if (optionsControls.guiTexture.pixelInset.x < Screen.width){
					optionsControls.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*27/80, -Screen.width*6/8, (timer - 0.4f)), (Screen.height*17/48), optionsControls.guiTexture.pixelInset.width, optionsControls.guiTexture.pixelInset.height);
				}else{
					// In split mode, touch leaves to the left and joypad to the right, both
					// rebuilt at 6/8 of the width by a sixth of the height. The single controls
					// label stays at Screen.width, and the next step 1 slides it in from the left
					// as usual.
					optionsTouch.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*125/800, -Screen.width*6/8, (timer - 0f)), (Screen.height*17/48), Screen.width*6/8, Screen.height/6);
					optionsJoypad.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*425/800, Screen.width, (timer - 0f)), (Screen.height*17/48), Screen.width*6/8, Screen.height/6);
				}
				menuBG.guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0.5f), new Color(0.5f, 0.5f, 0.5f, 0f), (timer - 1f));
				label.guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0.5f), new Color(0.5f, 0.5f, 0.5f, 0f), timer);
				
				// The fill is again derived from knob minus track; that gap shrinks as (1 - t)
				// times the volume while both slide right, so the fill empties.
				var curPos = nob1.guiTexture.pixelInset.x;
				var minPos = suwakActive1.guiTexture.pixelInset.x;
				var soundMax = suwakSize;
				var curSound = (curPos-minPos)/soundMax;
				suwakActive1.guiTexture.texture = buttons[suwakPosition(curSound)];
				curPos = nob2.guiTexture.pixelInset.x;
				minPos = suwakActive2.guiTexture.pixelInset.x;
				curSound = (curPos-minPos)/soundMax;
				suwakActive2.guiTexture.texture = buttons[suwakPosition(curSound)];
				// After timer 2 (0.4 s) everything is disabled and every row colour is reset to
				// neutral, so the next opening starts with nothing highlighted. menuStep 0
				// prepares the next entry, and the true result is the only one this method ever
				// returns.
				if (timer > 2f){
					button2.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
					button2.guiTexture.enabled = false;
					menuBG.guiTexture.enabled = false;
					label.guiTexture.enabled = false;
					optionsCamera.guiTexture.enabled = false;
					optionsControls.guiTexture.enabled = false;
					optionsInstant.guiTexture.enabled = false;
					optionsJoypad.guiTexture.enabled = false;
					optionsMusic.guiTexture.enabled = false;
					optionsSound.guiTexture.enabled = false;
					optionsTouch.guiTexture.enabled = false;
					nob1.guiTexture.enabled = false;
					nob2.guiTexture.enabled = false;
					suwakActive1.guiTexture.enabled = false;
					suwakActive2.guiTexture.enabled = false;
					suwakIdle1.guiTexture.enabled = false;
					suwakIdle2.guiTexture.enabled = false;
					
					optionsControls.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
					optionsCamera.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
					optionsInstant.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
					optionsTouch.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
					optionsJoypad.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
					optionsMusic.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
					optionsSound.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
					
					menuStep = 0;
					return true;
				}
			}
			
			//Control SELECT
			if (menuStep == 3){
				// Expands the controls row. The label slides right to exactly Screen.width, which
				// every later "x below Screen.width" test reads as split mode, while touch and
				// joypad come in from the left at fixed sizes. After one unit (0.2 s) control goes
				// back to the interactive step on the next call.
				timer = (Time.realtimeSinceStartup - menuTime)*5f;
				optionsControls.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*27/80, Screen.width, (timer - 0f)), (Screen.height*17/48), optionsControls.guiTexture.pixelInset.width, optionsControls.guiTexture.pixelInset.height);
				optionsTouch.guiTexture.pixelInset = new Rect(Mathf.Lerp(-Screen.width*6/8, Screen.width*125/800, (timer - 0f)), (Screen.height*17/48), Screen.width*6/8, Screen.height/6);
				optionsJoypad.guiTexture.pixelInset = new Rect(Mathf.Lerp(-Screen.width*6/8, Screen.width*425/800, (timer - 0f)), (Screen.height*17/48), Screen.width*6/8, Screen.height/6);
				if (timer > 1f){
					menuStep = 2;
					menuTime = Time.realtimeSinceStartup;
				}
			}
			
			if (menuStep == 4){
				// Transition to the touch pad editor. The whole list leaves, the top rows first,
				// and the back button last (offset 0.8) because the editor places it somewhere
				// else.
				timer = (Time.realtimeSinceStartup - menuTime)*5f;
				
				button2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width - button2.guiTexture.pixelInset.width, Screen.width, (timer - 0.8f)), 0, button2.guiTexture.pixelInset.width, button2.guiTexture.pixelInset.height);
				
				optionsMusic.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*35/800, -Screen.width*6/8, (timer - -0f)), (Screen.height*31/48), optionsMusic.guiTexture.pixelInset.width, optionsMusic.guiTexture.pixelInset.height);
				optionsSound.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*2/80, -Screen.width*6/8, (timer - 0.2f)), (Screen.height*24/48), optionsSound.guiTexture.pixelInset.width, optionsSound.guiTexture.pixelInset.height);
				
				suwakIdle1.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*215/800, Screen.width, (timer - 0f)), (Screen.height*30/48), suwakIdle1.guiTexture.pixelInset.width, suwakIdle1.guiTexture.pixelInset.height);
				suwakActive1.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*215/800, Screen.width, (timer - 0f)), (Screen.height*30/48), suwakActive1.guiTexture.pixelInset.width, suwakActive1.guiTexture.pixelInset.height);
				nob1.guiTexture.pixelInset = new Rect(Mathf.Lerp((Screen.width*215/800 + musicVolume/100f*suwakSize), Screen.width, (timer - 0f)), (Screen.height*299/480), nob1.guiTexture.pixelInset.width, nob1.guiTexture.pixelInset.height);
				suwakIdle2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*215/800, Screen.width, (timer - 0.2f)), (Screen.height*23/48), suwakIdle2.guiTexture.pixelInset.width, suwakIdle2.guiTexture.pixelInset.height);
				suwakActive2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*215/800, Screen.width, (timer - 0.2f)), (Screen.height*23/48), suwakActive2.guiTexture.pixelInset.width, suwakActive2.guiTexture.pixelInset.height);
				nob2.guiTexture.pixelInset = new Rect(Mathf.Lerp((Screen.width*215/800 + soundVolume/100f*suwakSize), Screen.width, (timer - 0.2f)), (Screen.height*229/480), nob2.guiTexture.pixelInset.width, nob2.guiTexture.pixelInset.height);
				
				optionsTouch.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*125/800, -Screen.width*6/8, (timer - 0.4f)), (Screen.height*17/48), Screen.width*6/8, Screen.height/6);
				optionsJoypad.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*425/800, Screen.width, (timer - 0.4f)), (Screen.height*17/48), Screen.width*6/8, Screen.height/6);
				
				optionsCamera.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*195/800, -Screen.width*6/8, (timer - 0.6f)), (Screen.height*10/48), optionsCamera.guiTexture.pixelInset.width, optionsCamera.guiTexture.pixelInset.height);
				optionsInstant.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*2/8, -Screen.width*6/8, (timer - 0.8f)), (Screen.height*03/48), optionsInstant.guiTexture.pixelInset.width, optionsInstant.guiTexture.pixelInset.height);
				
				var curPos = nob1.guiTexture.pixelInset.x;
				var minPos = suwakActive1.guiTexture.pixelInset.x;
				var soundMax = suwakSize;
				var curSound = (curPos-minPos)/soundMax;
				suwakActive1.guiTexture.texture = buttons[suwakPosition(curSound)];
				curPos = nob2.guiTexture.pixelInset.x;
				minPos = suwakActive2.guiTexture.pixelInset.x;
				curSound = (curPos-minPos)/soundMax;
				suwakActive2.guiTexture.texture = buttons[suwakPosition(curSound)];
				
				// The label fade ends at timer 1.8, exactly when the switch happens, so its alpha
				// is exactly zero for the editor's setup test.
				label.guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0.5f), new Color(0.5f, 0.5f, 0.5f, 0f), timer - 0.8f);
				
				// The touch branch is the else of the settings test, so it first runs on the next
				// call, with menuTime already reset here.
				if (timer > 1.8f){
					menuSwish();
					menuType = "touch";
					menuStep = 0;
					menuTime = Time.realtimeSinceStartup;
				}
			}
			// Transition to the binding screen. Unlike step 4, button2 stays, because the binding
			// screen uses it in the same corner.
			if (menuStep == 44){
				timer = (Time.realtimeSinceStartup - menuTime)*5f;
				
				
				optionsMusic.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*35/800, -Screen.width*6/8, (timer - -0f)), (Screen.height*31/48), optionsMusic.guiTexture.pixelInset.width, optionsMusic.guiTexture.pixelInset.height);
				optionsSound.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*2/80, -Screen.width*6/8, (timer - 0.2f)), (Screen.height*24/48), optionsSound.guiTexture.pixelInset.width, optionsSound.guiTexture.pixelInset.height);
				
				suwakIdle1.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*215/800, Screen.width, (timer - 0f)), (Screen.height*30/48), suwakIdle1.guiTexture.pixelInset.width, suwakIdle1.guiTexture.pixelInset.height);
				suwakActive1.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*215/800, Screen.width, (timer - 0f)), (Screen.height*30/48), suwakActive1.guiTexture.pixelInset.width, suwakActive1.guiTexture.pixelInset.height);
				nob1.guiTexture.pixelInset = new Rect(Mathf.Lerp((Screen.width*215/800 + musicVolume/100f*suwakSize), Screen.width, (timer - 0f)), (Screen.height*299/480), nob1.guiTexture.pixelInset.width, nob1.guiTexture.pixelInset.height);
				suwakIdle2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*215/800, Screen.width, (timer - 0.2f)), (Screen.height*23/48), suwakIdle2.guiTexture.pixelInset.width, suwakIdle2.guiTexture.pixelInset.height);
				suwakActive2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*215/800, Screen.width, (timer - 0.2f)), (Screen.height*23/48), suwakActive2.guiTexture.pixelInset.width, suwakActive2.guiTexture.pixelInset.height);
				nob2.guiTexture.pixelInset = new Rect(Mathf.Lerp((Screen.width*215/800 + soundVolume/100f*suwakSize), Screen.width, (timer - 0.2f)), (Screen.height*229/480), nob2.guiTexture.pixelInset.width, nob2.guiTexture.pixelInset.height);
				
				optionsTouch.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*125/800, -Screen.width*6/8, (timer - 0.4f)), (Screen.height*17/48), Screen.width*6/8, Screen.height/6);
				optionsJoypad.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*425/800, Screen.width, (timer - 0.4f)), (Screen.height*17/48), Screen.width*6/8, Screen.height/6);
				
				optionsCamera.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*195/800, -Screen.width*6/8, (timer - 0.6f)), (Screen.height*10/48), optionsCamera.guiTexture.pixelInset.width, optionsCamera.guiTexture.pixelInset.height);
				optionsInstant.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*2/8, -Screen.width*6/8, (timer - 0.8f)), (Screen.height*03/48), optionsInstant.guiTexture.pixelInset.width, optionsInstant.guiTexture.pixelInset.height);
				
				
				var curPos = nob1.guiTexture.pixelInset.x;
				var minPos = suwakActive1.guiTexture.pixelInset.x;
				var soundMax = suwakSize;
				var curSound = (curPos-minPos)/soundMax;
				suwakActive1.guiTexture.texture = buttons[suwakPosition(curSound)];
				curPos = nob2.guiTexture.pixelInset.x;
				minPos = suwakActive2.guiTexture.pixelInset.x;
				curSound = (curPos-minPos)/soundMax;
				suwakActive2.guiTexture.texture = buttons[suwakPosition(curSound)];
				
				label.guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0.5f), new Color(0.5f, 0.5f, 0.5f, 0f), timer - 0.8f);
				
				// The joy branch is a separate if further down, so its step 0 runs within this
				// same call.
				if (timer > 1.8f){
					menuSwish();
					menuType = "joy";
					menuStep = 0;
					menuTime = Time.realtimeSinceStartup;
				}
			}
			// Transition to the instant start screen; the controls row is removed in whichever
			// form it currently has, and button2 stays for reuse.
			if (menuStep == 5){
				timer = (Time.realtimeSinceStartup - menuTime)*5f;
				
				
				optionsMusic.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*35/800, -Screen.width*6/8, (timer - -0f)), (Screen.height*31/48), optionsMusic.guiTexture.pixelInset.width, optionsMusic.guiTexture.pixelInset.height);
				optionsSound.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*2/80, -Screen.width*6/8, (timer - 0.2f)), (Screen.height*24/48), optionsSound.guiTexture.pixelInset.width, optionsSound.guiTexture.pixelInset.height);
				
				suwakIdle1.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*215/800, Screen.width, (timer - 0f)), (Screen.height*30/48), suwakIdle1.guiTexture.pixelInset.width, suwakIdle1.guiTexture.pixelInset.height);
				suwakActive1.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*215/800, Screen.width, (timer - 0f)), (Screen.height*30/48), suwakActive1.guiTexture.pixelInset.width, suwakActive1.guiTexture.pixelInset.height);
				nob1.guiTexture.pixelInset = new Rect(Mathf.Lerp((Screen.width*215/800 + musicVolume/100f*suwakSize), Screen.width, (timer - 0f)), (Screen.height*299/480), nob1.guiTexture.pixelInset.width, nob1.guiTexture.pixelInset.height);
				suwakIdle2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*215/800, Screen.width, (timer - 0.2f)), (Screen.height*23/48), suwakIdle2.guiTexture.pixelInset.width, suwakIdle2.guiTexture.pixelInset.height);
				suwakActive2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*215/800, Screen.width, (timer - 0.2f)), (Screen.height*23/48), suwakActive2.guiTexture.pixelInset.width, suwakActive2.guiTexture.pixelInset.height);
				nob2.guiTexture.pixelInset = new Rect(Mathf.Lerp((Screen.width*215/800 + soundVolume/100f*suwakSize), Screen.width, (timer - 0.2f)), (Screen.height*229/480), nob2.guiTexture.pixelInset.width, nob2.guiTexture.pixelInset.height);
				
				if (optionsControls.guiTexture.pixelInset.x < Screen.width){
					optionsControls.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*27/80, -Screen.width*6/8, (timer - 0.4f)), (Screen.height*17/48), optionsControls.guiTexture.pixelInset.width, optionsControls.guiTexture.pixelInset.height);
				}else{
					optionsTouch.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*125/800, -Screen.width*6/8, (timer - 0f)), (Screen.height*17/48), Screen.width*6/8, Screen.height/6);
					optionsJoypad.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*425/800, Screen.width, (timer - 0f)), (Screen.height*17/48), Screen.width*6/8, Screen.height/6);
				}
				
				optionsCamera.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*195/800, -Screen.width*6/8, (timer - 0.6f)), (Screen.height*10/48), optionsCamera.guiTexture.pixelInset.width, optionsCamera.guiTexture.pixelInset.height);
				optionsInstant.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*2/8, -Screen.width*6/8, (timer - 0.8f)), (Screen.height*03/48), optionsInstant.guiTexture.pixelInset.width, optionsInstant.guiTexture.pixelInset.height);
				
				var curPos = nob1.guiTexture.pixelInset.x;
				var minPos = suwakActive1.guiTexture.pixelInset.x;
				var soundMax = suwakSize;
				var curSound = (curPos-minPos)/soundMax;
				suwakActive1.guiTexture.texture = buttons[suwakPosition(curSound)];
				curPos = nob2.guiTexture.pixelInset.x;
				minPos = suwakActive2.guiTexture.pixelInset.x;
				curSound = (curPos-minPos)/soundMax;
				suwakActive2.guiTexture.texture = buttons[suwakPosition(curSound)];
				
				label.guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0.5f), new Color(0.5f, 0.5f, 0.5f, 0f), timer - 0.8f);
				
				// The instant start block is a separate if further down, so its setup runs within
				// this same call.
				if (timer > 1.8f){
					menuSwish();
					menuType = "instantStart";
					menuStep = 0;
					menuTime = Time.realtimeSinceStartup;
				}
			}
			// Transition to the camera zoom screen. Besides the list, the background also fades
			// out so the scene can be seen while the zoom is chosen; the zoom screen fades it back
			// in when it closes.
			if (menuStep == 6){
				timer = (Time.realtimeSinceStartup - menuTime)*5f;
				
				optionsMusic.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*35/800, -Screen.width*6/8, (timer - -0f)), (Screen.height*31/48), optionsMusic.guiTexture.pixelInset.width, optionsMusic.guiTexture.pixelInset.height);
				optionsSound.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*2/80, -Screen.width*6/8, (timer - 0.2f)), (Screen.height*24/48), optionsSound.guiTexture.pixelInset.width, optionsSound.guiTexture.pixelInset.height);
				
				suwakIdle1.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*215/800, Screen.width, (timer - 0f)), (Screen.height*30/48), suwakIdle1.guiTexture.pixelInset.width, suwakIdle1.guiTexture.pixelInset.height);
				suwakActive1.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*215/800, Screen.width, (timer - 0f)), (Screen.height*30/48), suwakActive1.guiTexture.pixelInset.width, suwakActive1.guiTexture.pixelInset.height);
				nob1.guiTexture.pixelInset = new Rect(Mathf.Lerp((Screen.width*215/800 + musicVolume/100f*suwakSize), Screen.width, (timer - 0f)), (Screen.height*299/480), nob1.guiTexture.pixelInset.width, nob1.guiTexture.pixelInset.height);
				suwakIdle2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*215/800, Screen.width, (timer - 0.2f)), (Screen.height*23/48), suwakIdle2.guiTexture.pixelInset.width, suwakIdle2.guiTexture.pixelInset.height);
				suwakActive2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*215/800, Screen.width, (timer - 0.2f)), (Screen.height*23/48), suwakActive2.guiTexture.pixelInset.width, suwakActive2.guiTexture.pixelInset.height);
				nob2.guiTexture.pixelInset = new Rect(Mathf.Lerp((Screen.width*215/800 + soundVolume/100f*suwakSize), Screen.width, (timer - 0.2f)), (Screen.height*229/480), nob2.guiTexture.pixelInset.width, nob2.guiTexture.pixelInset.height);
				
				if (optionsControls.guiTexture.pixelInset.x < Screen.width){
					optionsControls.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*27/80, -Screen.width*6/8, (timer - 0.4f)), (Screen.height*17/48), optionsControls.guiTexture.pixelInset.width, optionsControls.guiTexture.pixelInset.height);
				}else{
					optionsTouch.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*125/800, -Screen.width*6/8, (timer - 0f)), (Screen.height*17/48), Screen.width*6/8, Screen.height/6);
					optionsJoypad.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*425/800, Screen.width, (timer - 0f)), (Screen.height*17/48), Screen.width*6/8, Screen.height/6);
				}
				
				optionsCamera.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*195/800, -Screen.width*6/8, (timer - 0.6f)), (Screen.height*10/48), optionsCamera.guiTexture.pixelInset.width, optionsCamera.guiTexture.pixelInset.height);
				optionsInstant.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*2/8, -Screen.width*6/8, (timer - 0.8f)), (Screen.height*03/48), optionsInstant.guiTexture.pixelInset.width, optionsInstant.guiTexture.pixelInset.height);
				
				var curPos = nob1.guiTexture.pixelInset.x;
				var minPos = suwakActive1.guiTexture.pixelInset.x;
				var soundMax = suwakSize;
				var curSound = (curPos-minPos)/soundMax;
				suwakActive1.guiTexture.texture = buttons[suwakPosition(curSound)];
				curPos = nob2.guiTexture.pixelInset.x;
				minPos = suwakActive2.guiTexture.pixelInset.x;
				curSound = (curPos-minPos)/soundMax;
				suwakActive2.guiTexture.texture = buttons[suwakPosition(curSound)];
				
				label.guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0.5f), new Color(0.5f, 0.5f, 0.5f, 0f), timer - 0.8f);
				// The background fade uses the same delay as the label, so both reach zero at
				// timer 1.8.
				menuBG.guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0.5f), new Color(0.5f, 0.5f, 0.5f, 0f), timer - 0.8f);
				
				if (timer > 1.8f){
					menuSwish();
					menuType = "cameraScale";
					menuStep = 0;
					menuTime = Time.realtimeSinceStartup;
				}
			}
			
		}else if (menuType == "touch"){
			
			// Touch pad editor intro. The editor previews dPad with its saved rectangle and alpha,
			// shows two drag areas (positionBox moves the pad, scaleBox resizes it), and reuses
			// the first slider and knob for the pad's transparency.
			if (menuStep == 0){
				timer = (Time.realtimeSinceStartup - menuTime)*5f;
				if (label.guiTexture.color.a == 0){
					label.guiTexture.texture = buttons[8];
					button1.guiTexture.texture = buttons[2];
					button1.guiTexture.enabled = true;
					// Font sizes scale with screen height, 32 px per 480 px, so a 1080 px tall
					// screen gets 72.
					var size = Screen.height*32/480;
					positionText.guiText.fontSize = size;
					scaleText.guiText.fontSize= size;
					suwakText.guiText.fontSize= Screen.height*32/480;
					
					
					dPad.guiTexture.enabled = true;
					positionBox.guiTexture.enabled = true;
					positionText.guiText.enabled = true;
					scaleBox.guiTexture.enabled = true;
					scaleText.guiText.enabled = true;
					suwakText.guiText.enabled = true;
					// dPad's z is set to 3 while the editor is open and set back to -0.1 when it
					// closes, which changes its draw order among the GUI elements.
					dPad.transform.position = new Vector3(dPad.transform.position.x, dPad.transform.position.y, 3);
					// The stored padAlpha is 0..100, while the alpha given to the texture is
					// 0..0.5, hence the division by 200; a stored 60 gives alpha 0.3.
					dPad.guiTexture.color = new Color(dPad.guiTexture.color.r, dPad.guiTexture.color.g, dPad.guiTexture.color.b, PlayerPrefs.GetInt("padAlpha")/200f);
					
					size = Screen.height*70/480;
					// The caption uses a rich-text size tag so the last word is larger, 70 px per
					// 480 px of height.
					positionText.guiText.text = "Touch here and\nmove to change\n\n<size="+size+">Position</size>";
					scaleText.guiText.text = "Touch here and\nmove to change\n\n<size="+size+">Scale</size>";
					positionText.transform.position = new Vector3(-0.17f,0.839f,4);
					scaleText.transform.position = new Vector3(1.17f,0.839f,4);
					suwakText.transform.position = new Vector3(1.2f,0.422f,4.5f);
					
					// The shadow components are refreshed only after the texts and font sizes have
					// been set.
					suwakText.GetComponent<guiTextShadow>().updateShadow();
					positionText.GetComponent<guiTextShadow>().updateShadow();
					scaleText.GetComponent<guiTextShadow>().updateShadow();
					
				}
				label.guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0f), new Color(0.5f, 0.5f, 0.5f, 0.5f), timer);
				// button1 and button2 sit at mid-height on the left and right edges here, not in
				// the bottom corner used by the list.
				button1.guiTexture.pixelInset = new Rect(Mathf.Lerp(-button1.guiTexture.pixelInset.width, 0, (timer - 0.8f)), (Screen.height*229/480), button1.guiTexture.pixelInset.width, button1.guiTexture.pixelInset.height);
				button2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, Screen.width - button2.guiTexture.pixelInset.width, (timer - 0.8f)), (Screen.height*229/480), button2.guiTexture.pixelInset.width, button2.guiTexture.pixelInset.height);
				
				// Both boxes are 26/80 of the width by 18/48 of the height; positionBox comes in
				// from the left and scaleBox from the right.
				positionBox.guiTexture.pixelInset = new Rect(Mathf.Lerp(-Screen.width*26/80, Screen.width*137/800, (timer - 0f)), (Screen.height*215/480), Screen.width*26/80, Screen.height*18/48);
				scaleBox.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, Screen.width/2, (timer - 0f)), (Screen.height*215/480), Screen.width*26/80, Screen.height*18/48);
				
				// The slider now sits lower, at 14/48 of the height, and stands for transparency;
				// the knob target is padAlpha/100 of suwakSize past the track start.
				suwakIdle1.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, Screen.width*124/800, (timer - 0.4f)), (Screen.height*014/48), suwakIdle1.guiTexture.pixelInset.width, suwakIdle1.guiTexture.pixelInset.height);
				suwakActive1.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, Screen.width*124/800, (timer - 0.4f)), (Screen.height*014/48), suwakActive1.guiTexture.pixelInset.width, suwakActive1.guiTexture.pixelInset.height);
				
				nob1.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, Screen.width*124/800 + PlayerPrefs.GetInt("padAlpha")/100f*suwakSize, (timer - 0.4f)), (Screen.height*139/480), nob1.guiTexture.pixelInset.width, nob1.guiTexture.pixelInset.height);
				var curPos = nob1.guiTexture.pixelInset.x;
				var minPos = suwakActive1.guiTexture.pixelInset.x;
				// The fraction is read back from the knob as in the list, with the second
				// suwakPosition argument set to true for this slider.
				var transparency = (curPos-minPos)/suwakSize;
				suwakActive1.guiTexture.texture = buttons[suwakPosition(transparency,true)];
				
				// The pad rectangle is rebuilt from PlayerPrefs on every intro frame, and its
				// alpha in the setup above, so edits that were not saved are dropped when the
				// editor reopens. The pad slides in from minus its width to the saved x.
				var tempX = PlayerPrefs.GetFloat("padX");
				var tempY = PlayerPrefs.GetFloat("padY");
				var tempW = PlayerPrefs.GetFloat("padW");
				var tempH = PlayerPrefs.GetFloat("padH");
				
				
				dPad.guiTexture.pixelInset = new Rect(Mathf.Lerp(-tempW, tempX, (timer - 0.8f)), tempY, tempW, tempH);
				positionText.transform.position = new Vector3(Mathf.Lerp(-0.17f,0.33f,timer),0.839f,4);
				scaleText.transform.position = new Vector3(Mathf.Lerp(1.17f,0.66f,timer),0.839f,4);
				suwakText.transform.position = new Vector3(Mathf.Lerp(1.2f,0.358f,(timer - 0.4f)),0.422f,4.5f);
				
				
				if (timer > 1.8f){
					menuStep = 1;
					menuTime = Time.realtimeSinceStartup;
				}
			}
			
			if (menuStep == 1){
				// Editor interaction. The button images and the pad image are reset every frame,
				// and the touch checks below swap them only while a finger is on them.
				timer = (Time.realtimeSinceStartup - menuTime)*5f;
				button1.guiTexture.texture = buttons[2];
				button2.guiTexture.texture = buttons[0];
				dPad.guiTexture.texture = buttons[21];
				if (Input.GetAxis(buttonConfig.VAxis) > -0.1f && Input.GetAxis(buttonConfig.VAxis) < 0.1f && Input.GetAxis(buttonConfig.HAxis) > -0.1f && Input.GetAxis(buttonConfig.HAxis) < 0.1f){
					menuJoy = false;
				}
				
				
				// Held horizontal input changes transparency by 0.01 every frame without setting
				// the menuJoy latch, so holding the stick sweeps the value continuously.
				// Transparency is the texture alpha doubled: alpha 0.25 gives 0.5, one step makes
				// it 0.51, and the alpha becomes 0.255.
				if (menuJoy == false){
					if (Input.GetAxis(buttonConfig.HAxis) > 0.9f || Input.GetAxis(buttonConfig.HAxis) < -0.9f){
						var transparency = dPad.guiTexture.color.a*2;
						if (Input.GetAxis(buttonConfig.HAxis) > 0.9f){
							transparency+= 0.01f;
						}else{
							transparency-=0.01f;
						}
						if (transparency < 0) transparency = 0;
						if (transparency > 1) transparency = 1;
						
						nob1.guiTexture.pixelInset = new Rect(suwakActive1.guiTexture.pixelInset.x + suwakSize*transparency, nob1.guiTexture.pixelInset.y, nob1.guiTexture.pixelInset.width, nob1.guiTexture.pixelInset.height);
						suwakActive1.guiTexture.texture = buttons[suwakPosition(transparency,true)];
						// The pad's alpha is half the fraction, which keeps it in the 0..0.5 range
						// the stored value maps onto.
						dPad.guiTexture.color = new Color(dPad.guiTexture.color.r, dPad.guiTexture.color.g, dPad.guiTexture.color.b, transparency*0.5f);
					}
				}
				
				// All three exits copy the knob x and the pad rectangle into the temp fields,
				// which step 2 animates from. Escape keeps the list cursor; cancel discards the
				// edits and sets joyX 1, joyY 3 so the controls row is highlighted when the list
				// returns.
				if (Input.GetKeyUp(KeyCode.Escape)){
					menuStep = 2;
					menuTime = Time.realtimeSinceStartup;
					tempNobX = nob1.guiTexture.pixelInset.x;
					tempPadX = dPad.guiTexture.pixelInset.x;
					tempPadY = dPad.guiTexture.pixelInset.y;
					tempPadW = dPad.guiTexture.pixelInset.width;
					tempPadH = dPad.guiTexture.pixelInset.height;
					menuSwish();
				}else if (Input.GetKeyDown(buttonConfig.bCancel)){
					menuStep = 2;
					menuTime = Time.realtimeSinceStartup;
					tempNobX = nob1.guiTexture.pixelInset.x;
					tempPadX = dPad.guiTexture.pixelInset.x;
					tempPadY = dPad.guiTexture.pixelInset.y;
					tempPadW = dPad.guiTexture.pixelInset.width;
					tempPadH = dPad.guiTexture.pixelInset.height;
					joyX = 1;joyY = 3;
					menuSwish();
				}else if (Input.GetKeyDown(buttonConfig.bAction)){
					menuStep = 2;
					menuTime = Time.realtimeSinceStartup;
					tempNobX = nob1.guiTexture.pixelInset.x;
					tempPadX = dPad.guiTexture.pixelInset.x;
					tempPadY = dPad.guiTexture.pixelInset.y;
					tempPadW = dPad.guiTexture.pixelInset.width;
					tempPadH = dPad.guiTexture.pixelInset.height;
					PlayerPrefs.SetInt("padAlpha", (int)(dPad.guiTexture.color.a*200));
					PlayerPrefs.SetFloat("padX", (int)tempPadX);
					PlayerPrefs.SetFloat("padY", tempPadY);
					PlayerPrefs.SetFloat("padW", tempPadW);
					PlayerPrefs.SetFloat("padH", tempPadH);
					joyX = 1;joyY = 3;
					menuSwish();
					menuAction();
				}
				
				// Only moving touches edit the pad. A drag inside the position box, above the
				// slider and below the box's top, moves the pad by five times the finger's
				// movement this frame, so 10 px of drag moves it 50 px.
				for(var i = 0; i< Input.touchCount; i++){
					if (Input.GetTouch(i).phase == TouchPhase.Moved){
						if (Input.GetTouch(i).position.x > positionBox.guiTexture.pixelInset.x){
							if (Input.GetTouch(i).position.x < positionBox.guiTexture.pixelInset.x + positionBox.guiTexture.pixelInset.width){
								if (Input.GetTouch(i).position.y > suwakIdle1.guiTexture.pixelInset.y + suwakIdle1.guiTexture.pixelInset.height){
									if (Input.GetTouch(i).position.y < positionBox.guiTexture.pixelInset.y + positionBox.guiTexture.pixelInset.height){
										dPad.guiTexture.pixelInset = new Rect(dPad.guiTexture.pixelInset.x + Input.GetTouch(i).deltaPosition.x*5, dPad.guiTexture.pixelInset.y + Input.GetTouch(i).deltaPosition.y*5, dPad.guiTexture.pixelInset.width, dPad.guiTexture.pixelInset.height);
										//Check for off screen
										if (dPad.guiTexture.pixelInset.x < -Screen.height*5/48){ //Check left
											// Limits: x no lower than -5/48 of the screen height,
											// the right edge no further than 85/80 of the width, y
											// plus 80% of the pad height no higher than 16/48 of
											// the height, and y no lower than -5/48 of the height.
											// The pad stays in the lower third, and only part of
											// it can go off screen.
											dPad.guiTexture.pixelInset = new Rect(-Screen.height*5/48, dPad.guiTexture.pixelInset.y, dPad.guiTexture.pixelInset.width, dPad.guiTexture.pixelInset.height);
										}
										if (dPad.guiTexture.pixelInset.x + dPad.guiTexture.pixelInset.width > Screen.width*85/80){ //Check right
											dPad.guiTexture.pixelInset = new Rect(Screen.width*85/80 - dPad.guiTexture.pixelInset.width, dPad.guiTexture.pixelInset.y, dPad.guiTexture.pixelInset.width, dPad.guiTexture.pixelInset.height);
										}
										if (dPad.guiTexture.pixelInset.y + dPad.guiTexture.pixelInset.height*0.8f > Screen.height*16/48){ //Check bottom
											dPad.guiTexture.pixelInset = new Rect(dPad.guiTexture.pixelInset.x, Screen.height*16/48 - dPad.guiTexture.pixelInset.height*0.8f, dPad.guiTexture.pixelInset.width, dPad.guiTexture.pixelInset.height);
										}
										if (dPad.guiTexture.pixelInset.y < -Screen.height*5/48){ //Check top
											dPad.guiTexture.pixelInset = new Rect(dPad.guiTexture.pixelInset.x, -Screen.height*5/48, dPad.guiTexture.pixelInset.width, dPad.guiTexture.pixelInset.height);
										}
									}
								}
							}
						}
						if (Input.GetTouch(i).position.x > scaleBox.guiTexture.pixelInset.x){
							if (Input.GetTouch(i).position.x < scaleBox.guiTexture.pixelInset.x + scaleBox.guiTexture.pixelInset.width){
								if (Input.GetTouch(i).position.y > suwakIdle1.guiTexture.pixelInset.y + suwakIdle1.guiTexture.pixelInset.height){
									if (Input.GetTouch(i).position.y < scaleBox.guiTexture.pixelInset.y + scaleBox.guiTexture.pixelInset.height){
										// A drag in the scale box changes width and height by five
										// times the finger's movement, then clamps width between
										// 1/80 and 3/8 of the screen width and height between 1/80
										// and 15/80 of the width. On an 800 px wide screen that is
										// 10..300 by 10..150.
										dPad.guiTexture.pixelInset = new Rect(dPad.guiTexture.pixelInset.x, dPad.guiTexture.pixelInset.y, dPad.guiTexture.pixelInset.width + Input.GetTouch(i).deltaPosition.x*5, dPad.guiTexture.pixelInset.height + Input.GetTouch(i).deltaPosition.y*5);
										//Check for wrong size
										if (dPad.guiTexture.pixelInset.width < Screen.width*1/80){ //Check width
											dPad.guiTexture.pixelInset = new Rect(dPad.guiTexture.pixelInset.x, dPad.guiTexture.pixelInset.y, Screen.width*1/80, dPad.guiTexture.pixelInset.height);
										}
										if (dPad.guiTexture.pixelInset.width > Screen.width*3/8){ //Check width
											dPad.guiTexture.pixelInset = new Rect(dPad.guiTexture.pixelInset.x, dPad.guiTexture.pixelInset.y, Screen.width*3/8, dPad.guiTexture.pixelInset.height);
										}
										if (dPad.guiTexture.pixelInset.height < Screen.width*1/80){ //Check height
											dPad.guiTexture.pixelInset = new Rect(dPad.guiTexture.pixelInset.x, dPad.guiTexture.pixelInset.y, dPad.guiTexture.pixelInset.width, Screen.width*1/80);
										}
										if (dPad.guiTexture.pixelInset.height > Screen.width*15/80){ //Check height
											dPad.guiTexture.pixelInset = new Rect(dPad.guiTexture.pixelInset.x, dPad.guiTexture.pixelInset.y, dPad.guiTexture.pixelInset.width, Screen.width*15/80);
										}
										
										
										// Growing can push the pad past the right or top limit, so
										// those two position checks run again after resizing; the
										// left and bottom ones cannot be crossed, because resizing
										// keeps the origin fixed.
										if (dPad.guiTexture.pixelInset.x + dPad.guiTexture.pixelInset.width > Screen.width*85/80){ //Check right
											dPad.guiTexture.pixelInset = new Rect(Screen.width*85/80 - dPad.guiTexture.pixelInset.width, dPad.guiTexture.pixelInset.y, dPad.guiTexture.pixelInset.width, dPad.guiTexture.pixelInset.height);
										}
										if (dPad.guiTexture.pixelInset.y + dPad.guiTexture.pixelInset.height*0.8f > Screen.height*16/48){ //Check bottom
											dPad.guiTexture.pixelInset = new Rect(dPad.guiTexture.pixelInset.x, Screen.height*16/48 - dPad.guiTexture.pixelInset.height*0.8f, dPad.guiTexture.pixelInset.width, dPad.guiTexture.pixelInset.height);
										}
									}
								}
							}
						}
					}
					// Pressed images: button1 to the left of the position box and button2 to the
					// right of the scale box. Each vertical range starts at the button's y and
					// spans its width.
					if (Input.GetTouch(i).position.x < positionBox.guiTexture.pixelInset.x){
						if (Input.GetTouch(i).position.y > button1.guiTexture.pixelInset.y){
							if (Input.GetTouch(i).position.y < button1.guiTexture.pixelInset.y + button1.guiTexture.pixelInset.width){
								button1.guiTexture.texture = buttons[3];
							}
						}
					}
					if (Input.GetTouch(i).position.x > scaleBox.guiTexture.pixelInset.x + scaleBox.guiTexture.pixelInset.width){
						if (Input.GetTouch(i).position.y > button2.guiTexture.pixelInset.y){
							if (Input.GetTouch(i).position.y < button2.guiTexture.pixelInset.y + button2.guiTexture.pixelInset.width){
								button2.guiTexture.texture = buttons[1];
							}
						}
					}
					
					
					// Touching the slider sets transparency directly, with the knob centred on the
					// finger as in the list. Nothing is saved until the accept button or the
					// action key.
					if (Input.GetTouch(i).position.x >= suwakIdle1.guiTexture.pixelInset.x && Input.GetTouch(i).position.x <= suwakIdle1.guiTexture.pixelInset.x + suwakIdle1.guiTexture.pixelInset.width){
						if (Input.GetTouch(i).position.y >= suwakIdle1.guiTexture.pixelInset.y && Input.GetTouch(i).position.y <= suwakIdle1.guiTexture.pixelInset.y + suwakIdle1.guiTexture.pixelInset.height){
							var curPos = Input.GetTouch(i).position.x - nob1.guiTexture.pixelInset.width/2;
							var minPos = suwakActive1.guiTexture.pixelInset.x;
							var transparency = (curPos-minPos)/suwakSize;
							if (transparency < 0) transparency = 0;
							if (transparency > 1) transparency = 1;
							nob1.guiTexture.pixelInset = new Rect(suwakActive1.guiTexture.pixelInset.x + suwakSize*transparency, nob1.guiTexture.pixelInset.y, nob1.guiTexture.pixelInset.width, nob1.guiTexture.pixelInset.height);
							suwakActive1.guiTexture.texture = buttons[suwakPosition(transparency,true)];
							dPad.guiTexture.color = new Color(dPad.guiTexture.color.r, dPad.guiTexture.color.g, dPad.guiTexture.color.b, transparency*0.5f);
						}
					}
					// A touch on the pad below the slider's bottom swaps the pad image to
					// buttons[22] for its left half or buttons[23] for its right half; the image
					// goes back to buttons[21] on the next frame.
					if (Input.GetTouch(i).position.x >= dPad.guiTexture.pixelInset.x){
						if (Input.GetTouch(i).position.x <= dPad.guiTexture.pixelInset.x + dPad.guiTexture.pixelInset.width/2){
							if (Input.GetTouch(i).position.y <= suwakIdle1.guiTexture.pixelInset.y){
								dPad.guiTexture.texture = buttons[22];
								
							}
						}
					}
					if (Input.GetTouch(i).position.x > dPad.guiTexture.pixelInset.x + dPad.guiTexture.pixelInset.width/2){
						if (Input.GetTouch(i).position.x <= dPad.guiTexture.pixelInset.x + dPad.guiTexture.pixelInset.width){
							if (Input.GetTouch(i).position.y <= suwakIdle1.guiTexture.pixelInset.y){
								dPad.guiTexture.texture = buttons[23];
							}
						}
					}
					
					// Releasing on button1 accepts, saving exactly as the action key does and
					// calling menuAction. Releasing on button2 leaves without saving and without
					// changing the list cursor.
					if (Input.GetTouch(i).phase == TouchPhase.Ended){
						if (Input.GetTouch(i).position.x < positionBox.guiTexture.pixelInset.x){
							if (Input.GetTouch(i).position.y > button1.guiTexture.pixelInset.y){
								if (Input.GetTouch(i).position.y < button1.guiTexture.pixelInset.y + button1.guiTexture.pixelInset.width){
									menuStep = 2;
									menuTime = Time.realtimeSinceStartup;
									tempNobX = nob1.guiTexture.pixelInset.x;
									tempPadX = dPad.guiTexture.pixelInset.x;
									tempPadY = dPad.guiTexture.pixelInset.y;
									tempPadW = dPad.guiTexture.pixelInset.width;
									tempPadH = dPad.guiTexture.pixelInset.height;
									PlayerPrefs.SetInt("padAlpha", (int)(dPad.guiTexture.color.a*200));
									PlayerPrefs.SetFloat("padX", (int)tempPadX);
									PlayerPrefs.SetFloat("padY", tempPadY);
									PlayerPrefs.SetFloat("padW", tempPadW);
									PlayerPrefs.SetFloat("padH", tempPadH);
									menuAction();
									menuSwish();
								}
							}
						}
						if (Input.GetTouch(i).position.x > scaleBox.guiTexture.pixelInset.x + scaleBox.guiTexture.pixelInset.width){
							if (Input.GetTouch(i).position.y > button2.guiTexture.pixelInset.y){
								if (Input.GetTouch(i).position.y < button2.guiTexture.pixelInset.y + button2.guiTexture.pixelInset.width){
									menuStep = 2;
									menuTime = Time.realtimeSinceStartup;
									tempNobX = nob1.guiTexture.pixelInset.x;
									tempPadX = dPad.guiTexture.pixelInset.x;
									tempPadY = dPad.guiTexture.pixelInset.y;
									tempPadW = dPad.guiTexture.pixelInset.width;
									tempPadH = dPad.guiTexture.pixelInset.height;
									menuSwish();
								}
							}
						}
					}
				}
			}
			if (menuStep == 2){
				// Editor exit. The pad leaves through the nearer side, judged by its centre: with
				// padX 100 and width 150 on an 800 px screen the centre 175 is left of 400, so it
				// slides to -150. Every position comes from the temp snapshot, not from the moving
				// elements themselves.
				timer =(Time.realtimeSinceStartup - menuTime)*5f;
				button1.guiTexture.pixelInset = new Rect(Mathf.Lerp(0, -button1.guiTexture.pixelInset.width, (timer - 0f)), (Screen.height*229/480), button1.guiTexture.pixelInset.width, button1.guiTexture.pixelInset.height);
				button2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width - button2.guiTexture.pixelInset.width, Screen.width, (timer - 0f)), (Screen.height*229/480), button2.guiTexture.pixelInset.width, button2.guiTexture.pixelInset.height);
				
				if (tempPadX + tempPadW/2 < Screen.width/2){
					dPad.guiTexture.pixelInset = new Rect(Mathf.Lerp(tempPadX, -tempPadW, (timer - 0f)), tempPadY, tempPadW, tempPadH);
				}else{
					dPad.guiTexture.pixelInset = new Rect(Mathf.Lerp(tempPadX, Screen.width, (timer - 0f)), tempPadY, tempPadW, tempPadH);
				}
				
				
				// The slider and knob leave to the right after a 0.4 delay; the box areas and
				// their captions follow at 0.8.
				suwakIdle1.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*124/800, Screen.width, (timer - 0.4f)), (Screen.height*14/48), suwakIdle1.guiTexture.pixelInset.width, suwakIdle1.guiTexture.pixelInset.height);
				suwakActive1.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*124/800, Screen.width, (timer - 0.4f)), (Screen.height*14/48), suwakActive1.guiTexture.pixelInset.width, suwakActive1.guiTexture.pixelInset.height);
				
				nob1.guiTexture.pixelInset = new Rect(Mathf.Lerp(tempNobX, Screen.width, (timer - 0.4f)), (Screen.height*139/480), nob1.guiTexture.pixelInset.width, nob1.guiTexture.pixelInset.height);
				suwakText.transform.position = new Vector3(Mathf.Lerp(0.358f,1.2f,(timer - 0.4f)),0.422f,4.5f);
				// The fill is recomputed from the knob moving toward the right edge, so it empties
				// as the knob leaves.
				var curPos = nob1.guiTexture.pixelInset.x;
				var minPos = suwakActive1.guiTexture.pixelInset.x;
				var transparency = (curPos-minPos)/suwakSize;
				suwakActive1.guiTexture.texture = buttons[suwakPosition(transparency,true)];
				
				
				positionBox.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*137/800, -Screen.width*26/80, (timer - 0.8f)), (Screen.height*215/480), Screen.width*26/80, Screen.height*18/48);
				scaleBox.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width/2, Screen.width, (timer - 0.8f)), (Screen.height*215/480), Screen.width*26/80, Screen.height*18/48);
				positionText.transform.position = new Vector3(Mathf.Lerp(0.33f,-0.17f,(timer - 0.8f)),0.839f,4);
				scaleText.transform.position = new Vector3(Mathf.Lerp(0.66f,1.17f,(timer - 0.8f)),0.839f,4);
				label.guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0.5f), new Color(0.5f, 0.5f, 0.5f, 0f), timer - 0.8f);
				
				
				// The editor elements are disabled, dPad's z is restored, and control goes back to
				// settings step 1. That step re-enables the list and replays its full intro, since
				// step 4 had slid every row out.
				if (timer > 1.8f){
					menuSwish();
					dPad.guiTexture.enabled = false;
					positionBox.guiTexture.enabled = false;
					positionText.guiText.enabled = false;
					scaleBox.guiTexture.enabled = false;
					scaleText.guiText.enabled = false;
					suwakText.guiText.enabled = false;
					
					menuType = "settings";
					menuStep = 1;
					menuTime = Time.realtimeSinceStartup;
					dPad.transform.position = new Vector3(dPad.transform.position.x, dPad.transform.position.y, -0.1f);
				}
			}
		}
		
		// Instant start screen, stored in PlayerPrefs "instantStart": 0 off, 1 the normal mode, 2
		// the perfect mode. The joyY rows are: 1 the two mode boxes side by side (joyX picks one),
		// 2 the small off box, 3 the back button.
		if (menuType == "instantStart"){
			if (menuStep == 0){
				timer = (Time.realtimeSinceStartup - menuTime)*5f;
				// Setup paints each box from the stored value. The active one gets buttons[25]
				// (buttons[27] for the off box) and the warm text colour, the others buttons[24]
				// or buttons[26] and the dark colour.
				if (label.guiTexture.color.a == 0){
					label.guiTexture.texture = buttons[5];
					
					instantBox1.guiTexture.enabled = true;
					instantBox2.guiTexture.enabled = true;
					instantBoxSmall.guiTexture.enabled = true;
					instantText1.guiText.enabled = true;
					instantText2.guiText.enabled = true;
					instantTextSmall.guiText.enabled = true;
					// The cursor starts with nothing selected, left column.
					joyX = 1;joyY = 0;
					
					// All three texts share one font size, 27 px per 480 px of screen height.
					instantText1.guiText.fontSize = Screen.height*27/480;
					instantText2.guiText.fontSize = Screen.height*27/480;
					instantTextSmall.guiText.fontSize = Screen.height*27/480;
					
					
					if (PlayerPrefs.GetInt("instantStart") == 1){
						instantText2.guiText.text = "Instant Start .Perfect.\n\nWhen you start a game it\nwill go straight to tle last\nlevel not completed 100%\n(3 coins and in time).\n\nTurn IS .Perfect. ON";
						instantTextSmall.guiText.text = "Turn Instant Start OFF";
						
						instantBox1.guiTexture.texture = buttons[25];
						instantText1.guiText.color = new Color(0.8275f,0.5922f,0.3569f,1f);
						instantText1.guiText.text = "Instant Start .Normal.\n\nWhen you start a game it\nwill go straight to tle last\nunfinished level available.\nNo menu, no waiting.\n\nInstant Start .Normal. is ON";
						
						instantBox2.guiTexture.texture = buttons[24];
						instantText2.guiText.color = new Color(0.2118f,0.26666f,0.30196f,1f);
						
						instantBoxSmall.guiTexture.texture = buttons[26];
						instantTextSmall.guiText.color = new Color(0.2118f,0.26666f,0.30196f,1f);
						
					}else if (PlayerPrefs.GetInt("instantStart") == 2){
						instantText1.guiText.text = "Instant Start .Normal.\n\nWhen you start a game it\nwill go straight to tle last\nunfinished level available.\nNo menu, no waiting.\n\nTurn IS .Normal. ON";
						instantTextSmall.guiText.text = "Turn Instant Start OFF";
						
						instantBox2.guiTexture.texture = buttons[25];
						instantText2.guiText.color = new Color(0.8275f,0.5922f,0.3569f,1f);
						instantText2.guiText.text = "Instant Start .Perfect.\n\nWhen you start a game it\nwill go straight to tle last\nlevel not completed 100%\n(3 coins and in time).\n\nInstant Start .Perfect. is ON";
						
						instantBox1.guiTexture.texture = buttons[24];
						instantText1.guiText.color = new Color(0.2118f,0.26666f,0.30196f,1f);
						
						instantBoxSmall.guiTexture.texture = buttons[26];
						instantTextSmall.guiText.color = new Color(0.2118f,0.26666f,0.30196f,1f);
					}else{
						instantText1.guiText.text = "Instant Start .Normal.\n\nWhen you start a game it\nwill go straight to tle last\nunfinished level available.\nNo menu, no waiting.\n\nTurn IS .Normal. ON";
						instantText2.guiText.text = "Instant Start .Perfect.\n\nWhen you start a game it\nwill go straight to tle last\nlevel not completed 100%\n(3 coins and in time).\n\nTurn IS .Perfect. ON";
						instantBoxSmall.guiTexture.texture = buttons[27];
						instantTextSmall.guiText.color = new Color(0.8275f,0.5922f,0.3569f,1f);
						instantTextSmall.guiText.text = "Instant Start is OFF";
						
						instantBox1.guiTexture.texture = buttons[24];
						instantText1.guiText.color = new Color(0.2118f,0.26666f,0.30196f,1f);
						instantBox2.guiTexture.texture = buttons[24];
						instantText2.guiText.color = new Color(0.2118f,0.26666f,0.30196f,1f);
						PlayerPrefs.SetInt("instantStart", 0);
					}
					
					// updateShadow(2) is called after every text and colour change on this screen,
					// here and in the handlers below.
					instantText1.GetComponent<guiTextShadow>().updateShadow(2);
					instantText2.GetComponent<guiTextShadow>().updateShadow(2);
					instantTextSmall.GetComponent<guiTextShadow>().updateShadow(2);
				}
				label.guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0f), new Color(0.5f, 0.5f, 0.5f, 0.5f), timer);
				// The two boxes come in from opposite sides over one unit, and the small box
				// starts 0.4 later. The text objects move in viewport units, where 0 is the left
				// edge and 1 the right, so -0.238 and 1.238 lie just off screen.
				instantBox1.guiTexture.pixelInset = new Rect(Mathf.Lerp(-Screen.width*38/80, Screen.width*2/80, (timer - 0f)), (Screen.height*144/480), (Screen.width*38/80), (Screen.height*24/48));
				instantBox2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, Screen.width*4/8, (timer - 0f)), (Screen.height*144/480), (Screen.width*38/80), (Screen.height*24/48));
				instantBoxSmall.guiTexture.pixelInset = new Rect(Mathf.Lerp(-Screen.width*38/80, Screen.width*21/80, (timer - 0.4f)), (-Screen.height*35/480), (Screen.width*38/80), (Screen.height*24/48));
				instantText1.transform.position = new Vector3(Mathf.Lerp(-0.238f,0.262f,timer),0.74f,4);
				instantText2.transform.position = new Vector3(Mathf.Lerp(1.238f, 0.738f, timer),0.74f,4);
				instantTextSmall.transform.position = new Vector3(Mathf.Lerp(-0.238f, 0.5f, (timer - 0.4f)),0.199f,4);
				
				// At timer 1.4 (0.28 s) the small box and its text have arrived, and the
				// interactive step starts on the next call.
				if (timer > 1.4f){
					menuStep = 1;
					menuTime = Time.realtimeSinceStartup;
				}
			}
			// Interactive step. Escape leaves without touching the cursor; cancel sets joyY 5 so
			// the instant row is highlighted again when the list returns.
			if (menuStep == 1){
				button2.guiTexture.texture = buttons[0];
				if (Input.GetKeyUp(KeyCode.Escape)){
					menuTime = Time.realtimeSinceStartup;
					menuStep = 2;
					menuSwish();
				}else if(Input.GetKeyDown(buttonConfig.bCancel)){
					menuTime = Time.realtimeSinceStartup;
					menuStep = 2;
					joyY = 5;joyX = 1;
					menuSwish();
				}
				// Every frame starts with all three boxes and button2 neutral; the highlight is
				// painted below.
				button2.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
				instantBox1.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
				instantBox2.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
				instantBoxSmall.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
				
				// The stored mode is read once per frame and used only for highlight brightness: a
				// highlighted box that is also the active mode gets red 1 instead of 0.5.
				var instantStart = PlayerPrefs.GetInt("instantStart");
				if (Input.GetAxis(buttonConfig.VAxis) > -0.1f && Input.GetAxis(buttonConfig.VAxis) < 0.1f && Input.GetAxis(buttonConfig.HAxis) > -0.1f && Input.GetAxis(buttonConfig.HAxis) < 0.1f){
					menuJoy = false;
				}
				// Up and down move between rows 1..3, left and right between the two mode boxes;
				// menuMove is called for left and right only on row 1, where that choice is
				// visible. joyX keeps its value on the other rows.
				if (menuJoy == false && Input.GetAxis(buttonConfig.VAxis) > 0.9f && joyY < 3){
					joyY +=1;
					menuMove();
					menuJoy = true;
					
				}else if (menuJoy == false && Input.GetAxis(buttonConfig.VAxis) < -0.9f && joyY > 1){
					joyY -=1;
					menuMove();
					menuJoy = true;
				}else if (menuJoy == false && Input.GetAxis(buttonConfig.HAxis) > 0.9f && joyX < 2){
					joyX +=1;
					if (joyY == 1) menuMove();
					menuJoy = true;
					
				}else if (menuJoy == false && Input.GetAxis(buttonConfig.HAxis) < -0.9f && joyX > 1){
					joyX -=1;
					if (joyY == 1) menuMove();
					menuJoy = true;
				}
				
				if (joyY == 1){
					if (joyX == 1){
						if (instantStart == 1){
							instantBox1.guiTexture.color = new Color(1f, 0.25f, 0.25f, 0.5f);
						}else{
							instantBox1.guiTexture.color = new Color(0.5f, 0.25f, 0.25f, 0.5f);
						}
					}else{
						if (instantStart == 2){
							instantBox2.guiTexture.color = new Color(1f, 0.25f, 0.25f, 0.5f);
						}else{
							instantBox2.guiTexture.color = new Color(0.5f, 0.25f, 0.25f, 0.5f);
						}
					}
				}else if (joyY == 2){
					if (instantStart == 0){
						instantBoxSmall.guiTexture.color = new Color(1f, 0.25f, 0.25f, 0.5f);
					}else{
						instantBoxSmall.guiTexture.color = new Color(0.5f, 0.25f, 0.25f, 0.5f);
					}
				}else if (joyY == 3){
					button2.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 1f);
				}
				
				// Action applies the highlighted choice and repaints all three boxes and texts.
				// menuAction is called and PlayerPrefs is written only when the stored mode
				// actually changes, so pressing again on the active choice does neither.
				if (Input.GetKeyDown(buttonConfig.bAction)){
					if (joyY == 1){
						if (joyX == 1){
							instantBox1.guiTexture.texture = buttons[25];
							instantText1.guiText.color = new Color(0.8275f,0.5922f,0.3569f,1f);
							instantText1.guiText.text = "Instant Start .Normal.\n\nWhen you start a game it\nwill go straight to tle last\nunfinished level available.\nNo menu, no waiting.\n\nInstant Start .Normal. is ON";
							
							instantBox2.guiTexture.texture = buttons[24];
							instantText2.guiText.color = new Color(0.2118f,0.26666f,0.30196f,1f);
							instantText2.guiText.text = "Instant Start .Perfect.\n\nWhen you start a game it\nwill go straight to tle last\nlevel not completed 100%\n(3 coins and in time).\n\nTurn IS .Perfect. ON";
							
							instantBoxSmall.guiTexture.texture = buttons[26];
							instantTextSmall.guiText.color = new Color(0.2118f,0.26666f,0.30196f,1f);
							instantTextSmall.guiText.text = "Turn Instant Start OFF";
							if (PlayerPrefs.GetInt("instantStart") != 1){
								menuAction();
								PlayerPrefs.SetInt("instantStart", 1);
							}
							instantText1.GetComponent<guiTextShadow>().updateShadow(2);
							instantText2.GetComponent<guiTextShadow>().updateShadow(2);
							instantTextSmall.GetComponent<guiTextShadow>().updateShadow(2);
						}else{
							instantBox1.guiTexture.texture = buttons[24];
							instantText1.guiText.color = new Color(0.2118f,0.26666f,0.30196f,1f);
							instantText1.guiText.text = "Instant Start .Normal.\n\nWhen you start a game it\nwill go straight to tle last\nunfinished level available.\nNo menu, no waiting.\n\nTurn IS .Normal. ON";
							
							instantBox2.guiTexture.texture = buttons[25];
							instantText2.guiText.color = new Color(0.8275f,0.5922f,0.3569f,1f);
							instantText2.guiText.text = "Instant Start .Perfect.\n\nWhen you start a game it\nwill go straight to tle last\nlevel not completed 100%\n(3 coins and in time).\n\nInstant Start .Perfect. is ON";
							
							instantBoxSmall.guiTexture.texture = buttons[26];
							instantTextSmall.guiText.color = new Color(0.2118f,0.26666f,0.30196f,1f);
							instantTextSmall.guiText.text = "Turn Instant Start OFF";
							
							if (PlayerPrefs.GetInt("instantStart") != 2){
								menuAction();
								PlayerPrefs.SetInt("instantStart", 2);
							}
							instantText1.GetComponent<guiTextShadow>().updateShadow(2);
							instantText2.GetComponent<guiTextShadow>().updateShadow(2);
							instantTextSmall.GetComponent<guiTextShadow>().updateShadow(2);
						}
					}else if (joyY == 2){
						instantBox1.guiTexture.texture = buttons[24];
						instantText1.guiText.color = new Color(0.2118f,0.26666f,0.30196f,1f);
						instantText1.guiText.text = "Instant Start .Normal.\n\nWhen you start a game it\nwill go straight to tle last\nunfinished level available.\nNo menu, no waiting.\n\nTurn IS .Normal. ON";
						
						instantBox2.guiTexture.texture = buttons[24];
						instantText2.guiText.color = new Color(0.2118f,0.26666f,0.30196f,1f);
						instantText2.guiText.text = "Instant Start .Perfect.\n\nWhen you start a game it\nwill go straight to tle last\nlevel not completed 100%\n(3 coins and in time).\n\nTurn IS .Perfect. ON";
						
						instantBoxSmall.guiTexture.texture = buttons[27];
						instantTextSmall.guiText.color = new Color(0.8275f,0.5922f,0.3569f,1f);
						instantTextSmall.guiText.text = "Instant Start is OFF";
						if (PlayerPrefs.GetInt("instantStart") != 0){
							menuAction();
							PlayerPrefs.SetInt("instantStart", 0);
						}
						instantText1.GetComponent<guiTextShadow>().updateShadow(2);
						instantText2.GetComponent<guiTextShadow>().updateShadow(2);
						instantTextSmall.GetComponent<guiTextShadow>().updateShadow(2);
					}else if (joyY == 3){
						// The back row resets button2's alpha, since it was raised to 1 while
						// highlighted.
						button2.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
						menuTime = Time.realtimeSinceStartup;
						menuStep = 2;
						joyY = 5;joyX = 1;
						menuSwish();
					}
				}
				
				// Touching a box applies its mode at once in any touch phase, not only on release.
				// The check repeats every frame while the finger is held, but only the first frame
				// changes PlayerPrefs and calls menuAction.
				for(var i = 0; i< Input.touchCount; i++){
					if (Input.GetTouch(i).position.x > button2.guiTexture.pixelInset.x){
						if (Input.GetTouch(i).position.y < Screen.height*130/480){
							button2.guiTexture.texture = buttons[1];
						}
					}
					if (Input.GetTouch(i).position.x > instantBox1.guiTexture.pixelInset.x){
						if (Input.GetTouch(i).position.y > instantBox1.guiTexture.pixelInset.y){
							if (Input.GetTouch(i).position.x < instantBox1.guiTexture.pixelInset.x + instantBox1.guiTexture.pixelInset.width){
								if (Input.GetTouch(i).position.y < instantBox1.guiTexture.pixelInset.y + instantBox1.guiTexture.pixelInset.height){
									instantBox1.guiTexture.texture = buttons[25];
									instantText1.guiText.color = new Color(0.8275f,0.5922f,0.3569f,1f);
									instantText1.guiText.text = "Instant Start .Normal.\n\nWhen you start a game it\nwill go straight to tle last\nunfinished level available.\nNo menu, no waiting.\n\nInstant Start .Normal. is ON";
									
									instantBox2.guiTexture.texture = buttons[24];
									instantText2.guiText.color = new Color(0.2118f,0.26666f,0.30196f,1f);
									instantText2.guiText.text = "Instant Start .Perfect.\n\nWhen you start a game it\nwill go straight to tle last\nlevel not completed 100%\n(3 coins and in time).\n\nTurn IS .Perfect. ON";
									
									instantBoxSmall.guiTexture.texture = buttons[26];
									instantTextSmall.guiText.color = new Color(0.2118f,0.26666f,0.30196f,1f);
									instantTextSmall.guiText.text = "Turn Instant Start OFF";
									if (PlayerPrefs.GetInt("instantStart") != 1){
										menuAction();
										PlayerPrefs.SetInt("instantStart", 1);
									}
									instantText1.GetComponent<guiTextShadow>().updateShadow(2);
									instantText2.GetComponent<guiTextShadow>().updateShadow(2);
									instantTextSmall.GetComponent<guiTextShadow>().updateShadow(2);
								}
							}
						}
					}
					
					if (Input.GetTouch(i).position.x > instantBox2.guiTexture.pixelInset.x){
						if (Input.GetTouch(i).position.y > instantBox2.guiTexture.pixelInset.y){
							if (Input.GetTouch(i).position.x < instantBox2.guiTexture.pixelInset.x + instantBox2.guiTexture.pixelInset.width){
								if (Input.GetTouch(i).position.y < instantBox2.guiTexture.pixelInset.y + instantBox2.guiTexture.pixelInset.height){
									instantBox1.guiTexture.texture = buttons[24];
									instantText1.guiText.color = new Color(0.2118f,0.26666f,0.30196f,1f);
									instantText1.guiText.text = "Instant Start .Normal.\n\nWhen you start a game it\nwill go straight to tle last\nunfinished level available.\nNo menu, no waiting.\n\nTurn IS .Normal. ON";
									
									instantBox2.guiTexture.texture = buttons[25];
									instantText2.guiText.color = new Color(0.8275f,0.5922f,0.3569f,1f);
									instantText2.guiText.text = "Instant Start .Perfect.\n\nWhen you start a game it\nwill go straight to tle last\nlevel not completed 100%\n(3 coins and in time).\n\nInstant Start .Perfect. is ON";
									
									instantBoxSmall.guiTexture.texture = buttons[26];
									instantTextSmall.guiText.color = new Color(0.2118f,0.26666f,0.30196f,1f);
									instantTextSmall.guiText.text = "Turn Instant Start OFF";
									if (PlayerPrefs.GetInt("instantStart") != 2){
										menuAction();
										PlayerPrefs.SetInt("instantStart", 2);
									}
									instantText1.GetComponent<guiTextShadow>().updateShadow(2);
									instantText2.GetComponent<guiTextShadow>().updateShadow(2);
									instantTextSmall.GetComponent<guiTextShadow>().updateShadow(2);
								}
							}
						}
					}
					
					if (Input.GetTouch(i).position.x > instantBoxSmall.guiTexture.pixelInset.x){
						// The off box is tested against a fixed band, 4/48 to 12/48 of the height,
						// not against its own rectangle, whose y starts below the screen.
						if (Input.GetTouch(i).position.y > Screen.height*04/48){
							if (Input.GetTouch(i).position.x < instantBoxSmall.guiTexture.pixelInset.x + instantBoxSmall.guiTexture.pixelInset.width){
								if (Input.GetTouch(i).position.y < Screen.height*12/48){
									instantBox1.guiTexture.texture = buttons[24];
									instantText1.guiText.color = new Color(0.2118f,0.26666f,0.30196f,1f);
									instantText1.guiText.text = "Instant Start .Normal.\n\nWhen you start a game it\nwill go straight to tle last\nunfinished level available.\nNo menu, no waiting.\n\nTurn IS .Normal. ON";
									
									instantBox2.guiTexture.texture = buttons[24];
									instantText2.guiText.color = new Color(0.2118f,0.26666f,0.30196f,1f);
									instantText2.guiText.text = "Instant Start .Perfect.\n\nWhen you start a game it\nwill go straight to tle last\nlevel not completed 100%\n(3 coins and in time).\n\nTurn IS .Perfect. ON";
									
									instantBoxSmall.guiTexture.texture = buttons[27];
									instantTextSmall.guiText.color = new Color(0.8275f,0.5922f,0.3569f,1f);
									instantTextSmall.guiText.text = "Instant Start is OFF";
									if (PlayerPrefs.GetInt("instantStart") != 0){
										menuAction();
										PlayerPrefs.SetInt("instantStart", 0);
									}
									instantText1.GetComponent<guiTextShadow>().updateShadow(2);
									instantText2.GetComponent<guiTextShadow>().updateShadow(2);
									instantTextSmall.GetComponent<guiTextShadow>().updateShadow(2);
								}
							}
						}
					}
					
					// Only the back button waits for the finger to lift.
					if (Input.GetTouch(i).phase == TouchPhase.Ended){
						if (Input.GetTouch(i).position.x > button2.guiTexture.pixelInset.x){
							if (Input.GetTouch(i).position.y < Screen.height*130/480){
								menuStep = 2;
								menuTime = Time.realtimeSinceStartup;
								menuSwish();
							}
						}
					}
				}
			}
			if (menuStep == 2){
				// Exit. The small box and its text leave first, the mode boxes and their texts 0.4
				// later. At timer 1.4 the elements are disabled and the list re-enters through
				// step 10.
				timer = (Time.realtimeSinceStartup - menuTime)*5f;
				label.guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0.5f), new Color(0.5f, 0.5f, 0.5f, 0f), timer);
				instantBox1.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*2/80, -Screen.width*38/80, (timer - 0.4f)), (Screen.height*144/480), (Screen.width*38/80), (Screen.height*24/48));
				instantBox2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*4/8, Screen.width, (timer - 0.4f)), (Screen.height*144/480), (Screen.width*38/80), (Screen.height*24/48));
				instantBoxSmall.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*21/80, -Screen.width*38/80, (timer - 0f)), (-Screen.height*35/480), (Screen.width*38/80), (Screen.height*24/48));
				instantText1.transform.position = new Vector3(Mathf.Lerp(0.262f, -0.238f, timer - 0.4f),0.74f,4);
				instantText2.transform.position = new Vector3(Mathf.Lerp(0.738f,1.238f,(timer - 0.4f)),0.74f,4);
				instantTextSmall.transform.position = new Vector3(Mathf.Lerp(0.5f, -0.238f, timer),0.199f,4);
				
				if (timer > 1.4f){
					
					
					menuSwish();
					instantBox1.guiTexture.enabled = false;
					instantBox2.guiTexture.enabled = false;
					instantBoxSmall.guiTexture.enabled = false;
					instantText1.guiText.enabled = false;
					instantText2.guiText.enabled = false;
					instantTextSmall.guiText.enabled = false;
					
					menuType = "settings";
					menuStep = 10;
					menuTime = Time.realtimeSinceStartup;
				}
			}
		}
		
		// Camera zoom screen. The player changes Camera.main.orthographicSize within 10.2..30;
		// button1 saves and button2 cancels. tipShow and tipAlpha drive a hint text that fades in
		// if the player does nothing and fades out on the first input.
		if (menuType == "cameraScale"){
			//prepare scalling in
			if (menuStep == 0){
				timer = (Time.realtimeSinceStartup - menuTime)*5f;
				if (label.guiTexture.color.a == 0){
					
					cameraScaleText.guiText.enabled = true;
					cameraScaleTip.guiText.enabled = true;
					button1.guiTexture.enabled = true;
					
					label.guiTexture.texture = buttons[4];
					button1.guiTexture.texture = buttons[2];
					button2.guiTexture.texture = buttons[0];
					
					cameraScaleText.guiText.fontSize = Screen.height*45/480;
					cameraScaleText.guiText.color = new Color(0.8275f,0.5922f,0.3569f,1f);
					// The zoom is shown as a percentage, (size - 10) * 5 rounded: 10.2 reads 1%,
					// 20 reads 50% and 30 reads 100%.
					cameraScaleText.guiText.text = "Camera Zoom " + Mathf.RoundToInt((Camera.main.orthographicSize-10)*5) + "%";
					cameraScaleText.transform.position = new Vector3(0.315f, 0, 5);
					
					cameraScaleText.GetComponent<guiTextShadow>().updateShadow();
					
					cameraScaleTip.guiText.fontSize = Screen.height*45/480;
					cameraScaleTip.guiText.text = "Slide to change Camera Zoom";
					cameraScaleTip.transform.position = new Vector3(0.5f, 0.75f, 5);
					// The hint starts fully transparent and its shadow is given the same alpha.
					cameraScaleTip.guiText.color = new Color(0.8275f,0.5922f,0.3569f,0f);
					cameraScaleTip.GetComponent<guiTextShadow>().updateShadow(1, cameraScaleTip.guiText.color.a);
				}
				// The zoom text rises from the bottom edge to 0.13 of the screen height over one
				// unit, while button1 slides in from the left.
				cameraScaleText.transform.position = new Vector3(0.315f, Mathf.Lerp(0, 0.13f, timer), 5);
				
				label.guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0f), new Color(0.5f, 0.5f, 0.5f, 0.5f), timer);
				button1.guiTexture.pixelInset = new Rect(Mathf.Lerp(-button1.guiTexture.pixelInset.width, 0, timer), 0, button1.guiTexture.pixelInset.width, button1.guiTexture.pixelInset.height);
				
				// After 0.2 s the interactive step begins with the hint armed; menuTime is reset
				// so the hint's delay counts from here.
				if (timer > 1f){
					
					menuStep = 1;
					menuTime = Time.realtimeSinceStartup;
					tipShow = true;
				}
			}
			//set camera scale
			if (menuStep == 1){
				// This step's timer counts plain seconds, not fifths. While the hint is armed it
				// fades in between 2 and 3 seconds after entry. Once any input disarms it,
				// menuTime is reset, and it fades from its alpha at that moment (tipAlpha) to 0
				// within 0.5 s.
				timer = Time.realtimeSinceStartup - menuTime;
				button1.guiTexture.texture = buttons[2];
				button2.guiTexture.texture = buttons[0];
				if (tipShow){
					cameraScaleTip.guiText.color = Color.Lerp(new Color(0.8275f,0.5922f,0.3569f,0f), new Color(0.8275f,0.5922f,0.3569f,1f), (timer-2));
					cameraScaleTip.GetComponent<guiTextShadow>().updateShadow(1, cameraScaleTip.guiText.color.a);
				}else{
					cameraScaleTip.guiText.color = Color.Lerp(new Color(0.8275f,0.5922f,0.3569f,tipAlpha), new Color(0.8275f,0.5922f,0.3569f,0f), (timer*2));
					// The shadow stops being refreshed after 0.6 s, by which time the fade-out has
					// already reached zero.
					if (timer*2 <= 1.2f) cameraScaleTip.GetComponent<guiTextShadow>().updateShadow(1, cameraScaleTip.guiText.color.a);
				}
				
				// Action saves the current size and returns with the cursor on the camera row
				// (joyX 1, joyY 4). Cancel returns the same way without saving; escape also skips
				// saving but leaves the cursor as it is.
				if (Input.GetKeyDown(buttonConfig.bAction)){
					PlayerPrefs.SetFloat("cameraZoom", Camera.main.orthographicSize);
					menuStep = 2;
					menuTime = Time.realtimeSinceStartup;
					tipAlpha = cameraScaleTip.guiText.color.a;
					joyX = 1;joyY = 4;
					menuSwish();
					menuAction();
				}else if(Input.GetKeyDown(buttonConfig.bCancel)){
					menuStep = 3;
					menuTime = Time.realtimeSinceStartup;
					tipAlpha = cameraScaleTip.guiText.color.a;
					joyX = 1;joyY = 4;
					menuSwish();
				}else if (Input.GetKeyUp(KeyCode.Escape)){
					menuStep = 3;
					menuTime = Time.realtimeSinceStartup;
					tipAlpha = cameraScaleTip.guiText.color.a;
					menuSwish();
				}
				
				
				// A held stick changes the size by 0.1 per frame with no latch, clamped to
				// 10.2..30; from 30, pushing right does nothing more. The first push disarms the
				// hint.
				if (Input.GetAxis(buttonConfig.HAxis) > 0.9f){
					if (tipShow){
						tipShow = false;
						menuTime = Time.realtimeSinceStartup;
						tipAlpha = cameraScaleTip.guiText.color.a;
					}
					var cameraZoom = Camera.main.orthographicSize;
					cameraZoom += 0.1f;
					if (cameraZoom > 30) cameraZoom = 30;
					if (cameraZoom < 10.2f) cameraZoom = 10.2f;
					Camera.main.orthographicSize = cameraZoom;
				}else if (Input.GetAxis(buttonConfig.HAxis) < -0.9f){
					if (tipShow){
						tipShow = false;
						menuTime = Time.realtimeSinceStartup;
						tipAlpha = cameraScaleTip.guiText.color.a;
					}
					var cameraZoom = Camera.main.orthographicSize;
					cameraZoom-=0.1f;
					if (cameraZoom > 30) cameraZoom = 30;
					if (cameraZoom < 10.2f) cameraZoom = 10.2f;
					Camera.main.orthographicSize = cameraZoom;
				}
				
				
				// Any touch at all disarms the hint, even one that does not change the zoom.
				for (var i = 0; i < Input.touchCount; i++){
					if (tipShow){
						tipShow = false;
						menuTime = Time.realtimeSinceStartup;
						tipAlpha = cameraScaleTip.guiText.color.a;
					}
					if (Input.GetTouch(i).position.x < button1.guiTexture.pixelInset.x + button1.guiTexture.pixelInset.width){
						// The highlight threshold 13/48 equals the release threshold 130/480, so a
						// button shown as pressed is the one a release will trigger.
						if (Input.GetTouch(i).position.y < Screen.height*13/48){
							button1.guiTexture.texture = buttons[3];
						}
					}
					if (Input.GetTouch(i).position.x > button2.guiTexture.pixelInset.x){
						if (Input.GetTouch(i).position.y < Screen.height*13/48){
							button2.guiTexture.texture = buttons[1];
						}
					}
					
					// A horizontal drag in the middle band, between 13/48 and 39/48 of the height,
					// changes the size by a tenth of the finger's movement: 50 px to the right
					// adds 5 before clamping.
					if (Input.GetTouch(i).phase == TouchPhase.Moved){
						if (Input.GetTouch(i).position.y > Screen.height*13/48){
							if (Input.GetTouch(i).position.y < Screen.height*39/48){
								
								var cameraZoom = Camera.main.orthographicSize;
								cameraZoom+=Input.GetTouch(i).deltaPosition.x/10f;
								if (cameraZoom > 30) cameraZoom = 30;
								if (cameraZoom < 10.2f) cameraZoom = 10.2f;
								Camera.main.orthographicSize = cameraZoom;
							}
						}
					}
					
					// A release on button1 saves like the action key, and on button2 cancels like
					// the cancel key; neither changes the list cursor.
					if (Input.GetTouch(i).phase == TouchPhase.Ended){
						if (Input.GetTouch(i).position.x < button1.guiTexture.pixelInset.x + button1.guiTexture.pixelInset.width){
							if (Input.GetTouch(i).position.y < Screen.height*130/480){
								PlayerPrefs.SetFloat("cameraZoom", Camera.main.orthographicSize);
								menuStep = 2;
								menuTime = Time.realtimeSinceStartup;
								tipAlpha = cameraScaleTip.guiText.color.a;
								menuSwish();
								menuAction();
							}
						}
						if (Input.GetTouch(i).position.x > button2.guiTexture.pixelInset.x){
							if (Input.GetTouch(i).position.y < Screen.height*130/480){
								menuStep = 3;
								menuTime = Time.realtimeSinceStartup;
								tipAlpha = cameraScaleTip.guiText.color.a;
								menuSwish();
							}
						}
					}
				}
				//scal text
				cameraScaleText.guiText.text = "Camera Zoom " + Mathf.RoundToInt((Camera.main.orthographicSize-10)*5) + "%";
				// This follows the percentage text, which is rebuilt every frame from the live
				// camera size, whichever input changed it.
				cameraScaleText.GetComponent<guiTextShadow>().updateShadow();
			}
			
			
			//Save and go back
			if (menuStep == 2){
				// Save path exit. The hint fades out from tipAlpha, the zoom text sinks, the label
				// and button1 leave, and the background that settings step 6 faded out fades back
				// in. At the end, hidePause with false goes to the level manager and
				// resetCameraZoom to the main camera.
				timer = (Time.realtimeSinceStartup - menuTime)*5f;
				cameraScaleTip.GetComponent<guiTextShadow>().updateShadow(1, cameraScaleTip.guiText.color.a);
				cameraScaleTip.guiText.color = Color.Lerp(new Color(0.8275f,0.5922f,0.3569f,tipAlpha), new Color(0.8275f,0.5922f,0.3569f,0f), timer);
				cameraScaleText.transform.position = new Vector3(0.315f, Mathf.Lerp(0.13f, 0, timer), 5);
				label.guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0.5f), new Color(0.5f, 0.5f, 0.5f, 0f), timer);
				button1.guiTexture.pixelInset = new Rect(Mathf.Lerp(0, -button1.guiTexture.pixelInset.width, timer), 0, button1.guiTexture.pixelInset.width, button1.guiTexture.pixelInset.height);
				menuBG.guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0f), new Color(0.5f, 0.5f, 0.5f, 0.5f), timer);
				if (timer > 1f){
					cameraScaleText.guiText.enabled = false;
					cameraScaleTip.guiText.enabled = false;
					button1.guiTexture.enabled = false;
					GameObject.Find("_levelManager").SendMessage("hidePause", false);
					Camera.main.SendMessage("resetCameraZoom");
					// The camera row's highlight colour is cleared here because the list's
					// re-entry step does not reset that row.
					optionsCamera.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
					menuType = "settings";
					menuStep = 10;
					menuTime = Time.realtimeSinceStartup;
					menuSwish();
				}
			}
			
			//cancel and go back
			if (menuStep == 3){
				// Cancel path: the same exit animation, but at the end the camera size is put back
				// directly from PlayerPrefs, and resetCameraZoom is not sent.
				timer = (Time.realtimeSinceStartup - menuTime)*5f;
				cameraScaleTip.GetComponent<guiTextShadow>().updateShadow(1, cameraScaleTip.guiText.color.a);
				cameraScaleTip.guiText.color = Color.Lerp(new Color(0.8275f,0.5922f,0.3569f,tipAlpha), new Color(0.8275f,0.5922f,0.3569f,0f), timer);
				cameraScaleText.transform.position = new Vector3(0.315f, Mathf.Lerp(0.13f, 0, timer), 5);
				label.guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0.5f), new Color(0.5f, 0.5f, 0.5f, 0f), timer);
				button1.guiTexture.pixelInset = new Rect(Mathf.Lerp(0, -button1.guiTexture.pixelInset.width, timer), 0, button1.guiTexture.pixelInset.width, button1.guiTexture.pixelInset.height);
				menuBG.guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0f), new Color(0.5f, 0.5f, 0.5f, 0.5f), timer);
				if (timer > 1f){
					Camera.main.orthographicSize = PlayerPrefs.GetFloat("cameraZoom");
					cameraScaleText.guiText.enabled = false;
					cameraScaleTip.guiText.enabled = false;
					button1.guiTexture.enabled = false;
					GameObject.Find("_levelManager").SendMessage("hidePause", false);
					optionsCamera.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
					menuType = "settings";
					menuStep = 10;
					menuTime = Time.realtimeSinceStartup;
					menuSwish();
				}
			}
		}
		
		// Controller binding screen. Step 0 finds the label objects by name on every opening,
		// fills them from buttonConfig, and goes straight into intro step 73. Step 1 is a
		// two-column, five-row grid whose right cell on row 5 is the back button; steps 101 to 111
		// each wait for a new input for one entry; step 2 closes.
		if (menuType == "joy"){
			
			if (menuStep == 0){
				joyCancel = GameObject.Find("joyCancel");
				joyExtraJump = GameObject.Find("joyExtraJump");
				joyHelmet = GameObject.Find("joyHelmet");
				joyJump = GameObject.Find("joyJump");
				joyLeft = GameObject.Find("joyLeft");
				joyMagnet = GameObject.Find("joyMagnet");
				joyRestart = GameObject.Find("joyRestart");
				joySloMo = GameObject.Find("joySloMo");
				joyUp = GameObject.Find("joyUp");
				joyDivider = GameObject.Find("_JoyDivider");
				
				label.guiTexture.texture = buttons[6];
				button2.guiTexture.texture = buttons[0];
				
				// Axes are shown by their configured names, buttons by buttonConfig.getButtonName
				// for each action key.
				joyLeft.guiText.text = "Left/Right - " + buttonConfig.HAxis;
				joyUp.guiText.text = "Up/Down - " + buttonConfig.VAxis;
				joyJump.guiText.text = "Action/Jump - " + buttonConfig.getButtonName("Action");
				joyCancel.guiText.text = "Cancel - " + buttonConfig.getButtonName("Cancel");
				joyRestart.guiText.text = "Restart - " + buttonConfig.getButtonName("Restart");
				joyExtraJump.guiText.text = "Extra Jump - " + buttonConfig.getButtonName("ExtraJump");
				joyMagnet.guiText.text = "Magnet - " + buttonConfig.getButtonName("Magnet");
				joyHelmet.guiText.text = "Helmet - " + buttonConfig.getButtonName("Helmet");
				joySloMo.guiText.text = "Bullet Time - " + buttonConfig.getButtonName("SloMo");
				// All nine labels share one font size, 44 px per 480 px of screen height, and
				// their shadows are refreshed afterwards.
				var size = Screen.height*44/480;
				joyCancel.guiText.fontSize = size;
				joyExtraJump.guiText.fontSize = size;
				joyHelmet.guiText.fontSize = size;
				joyJump.guiText.fontSize = size;
				joyLeft.guiText.fontSize = size;
				joyMagnet.guiText.fontSize = size;
				joyRestart.guiText.fontSize = size;
				joySloMo.guiText.fontSize = size;
				joyUp.guiText.fontSize = size;
				joyCancel.GetComponent<guiTextShadow>().updateShadow();
				joyExtraJump.GetComponent<guiTextShadow>().updateShadow();
				joyHelmet.GetComponent<guiTextShadow>().updateShadow();
				joyJump.GetComponent<guiTextShadow>().updateShadow();
				joyLeft.GetComponent<guiTextShadow>().updateShadow();
				joyMagnet.GetComponent<guiTextShadow>().updateShadow();
				joyRestart.GetComponent<guiTextShadow>().updateShadow();
				joySloMo.GetComponent<guiTextShadow>().updateShadow();
				joyUp.GetComponent<guiTextShadow>().updateShadow();
				
				// The divider starts with zero height so the intro can grow it.
				joyDivider.guiTexture.pixelInset = new Rect(0, 0, Screen.width*6/800, 0);
				// The shadow copy is created only once and kept in joyDividerShadow between
				// openings. It is tinted black at 1/8 alpha, offset Screen.width/400 right and
				// down, and parented to the divider.
				if (joyDividerShadow == null){
					joyDividerShadow = Instantiate(joyDivider, joyDivider.transform.position, Quaternion.identity) as GameObject;
					joyDividerShadow.guiTexture.color = new Color(0,0,0, 0.125f);
					joyDividerShadow.guiTexture.pixelInset = new Rect(Screen.width/400, -Screen.width/400, joyDivider.guiTexture.pixelInset.width, joyDivider.guiTexture.pixelInset.height);
					joyDividerShadow.transform.parent = joyDivider.transform;
					joyDividerShadow.transform.localPosition = new Vector3(0,0,2.9f);
				}
				
				// Step 73 is the intro; it is a separate if, so it runs within this same call with
				// timer near zero.
				menuStep = 73;
				menuTime = Time.realtimeSinceStartup;
				joyX = 1;joyY = 0;
			}
			if (menuStep == 73){
				timer = (Time.realtimeSinceStartup - menuTime)*5f;
				label.guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0f), new Color(0.5f, 0.5f, 0.5f, 0.5f), timer);
				
				// The divider grows downward through a negative pixelInset height of 244/480 of
				// the screen, and the shadow copies its size every frame.
				joyDivider.guiTexture.pixelInset = new Rect(0, 0, joyDivider.guiTexture.pixelInset.width, Mathf.Lerp(0, -Screen.height*244/480, timer));
				joyDividerShadow.guiTexture.pixelInset = new Rect(joyDividerShadow.guiTexture.pixelInset.x, joyDividerShadow.guiTexture.pixelInset.y, joyDivider.guiTexture.pixelInset.width, joyDivider.guiTexture.pixelInset.height);
				
				// Left-column labels come in from x -1 and right-column ones from x 1, in viewport
				// units, driven by timer*2 so each takes half a unit. The last left label (offset
				// 1.8) arrives at timer 1.4, before the step ends at 1.8.
				joyLeft.transform.position = new Vector3(Mathf.Lerp(-1f, 0.0795f, timer*2), 0.77f, 3);
				joyUp.transform.position = new Vector3(Mathf.Lerp(-1f, 0.1005f, (timer*2 - 0.6f)), 0.66f, 3);
				joyJump.transform.position = new Vector3(Mathf.Lerp(-1f, 0.0354f, (timer*2 - 1.2f)), 0.55f, 3);
				joyCancel.transform.position = new Vector3(Mathf.Lerp(-1f, 0.1445f, (timer*2 - 1.5f)), 0.44f, 3);
				joyRestart.transform.position = new Vector3(Mathf.Lerp(-1f, 0.1312f, (timer*2 - 1.8f)), 0.33f, 3);
				
				joyExtraJump.transform.position = new Vector3(Mathf.Lerp(1f, 0.5396f, timer*2), 0.77f, 3);
				joyMagnet.transform.position = new Vector3(Mathf.Lerp(1f, 0.6286f, (timer*2 - 0.3f)), 0.66f, 3);
				joyHelmet.transform.position = new Vector3(Mathf.Lerp(1f, 0.6448f, (timer*2 - 0.6f)), 0.55f, 3);
				joySloMo.transform.position = new Vector3(Mathf.Lerp(1f, 0.5615f, (timer*2 - 0.9f)), 0.44f, 3);
				if (timer > 1.8f){
					menuStep = 1;
					menuTime = Time.realtimeSinceStartup;
				}
			}
			else if (menuStep == 1){
				// Interactive grid. Every label is painted in the normal colour first, then the
				// highlighted cell in the stronger colour; rows run top to bottom as joyY 1..5,
				// with columns left (joyX 1) and right (joyX 2).
				button2.guiTexture.texture = buttons[0];
				button2.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
				joyLeft.guiText.color = new Color(0.996f,0.667f,0f,1f);
				joyUp.guiText.color = new Color(0.996f,0.667f,0f,1f);
				joyJump.guiText.color = new Color(0.996f,0.667f,0f,1f);
				joyCancel.guiText.color = new Color(0.996f,0.667f,0f,1f);
				joyRestart.guiText.color = new Color(0.996f,0.667f,0f,1f);
				joyExtraJump.guiText.color = new Color(0.996f,0.667f,0f,1f);
				joyMagnet.guiText.color = new Color(0.996f,0.667f,0f,1f);
				joyHelmet.guiText.color = new Color(0.996f,0.667f,0f,1f);
				joySloMo.guiText.color = new Color(0.996f,0.667f,0f,1f);
				
				
				
				if (Input.GetAxis(buttonConfig.VAxis) > -0.1f && Input.GetAxis(buttonConfig.VAxis) < 0.1f && Input.GetAxis(buttonConfig.HAxis) > -0.1f && Input.GetAxis(buttonConfig.HAxis) < 0.1f){
					menuJoy = false;
				}
				// The vertical range is 1..5. The horizontal input changes joyX even on row 0, but
				// menuMove is called only once a row is selected.
				if (menuJoy == false && Input.GetAxis(buttonConfig.VAxis) > 0.9f && joyY < 5){
					joyY +=1;
					menuMove();
					menuJoy = true;
					
				}else if (menuJoy == false && Input.GetAxis(buttonConfig.VAxis) < -0.9f && joyY > 1){
					joyY -=1;
					menuMove();
					menuJoy = true;
				}else if (menuJoy == false && Input.GetAxis(buttonConfig.HAxis) > 0.9f && joyX < 2){
					joyX +=1;
					if (joyY > 0) menuMove();
					menuJoy = true;
					
				}else if (menuJoy == false && Input.GetAxis(buttonConfig.HAxis) < -0.9f && joyX > 1){
					joyX -=1;
					if (joyY > 0) menuMove();
					menuJoy = true;
				}
				
				if (joyY == 1){
					if (joyX == 1){
						joyLeft.guiText.color = new Color(0.996f,0.251f,0f,1f);
					}else{
						joyExtraJump.guiText.color = new Color(0.996f,0.251f,0f,1f);
					}
				}else if (joyY == 2){
					if (joyX == 1){
						joyUp.guiText.color = new Color(0.996f,0.251f,0f,1f);
					}else{
						joyMagnet.guiText.color = new Color(0.996f,0.251f,0f,1f);
					}
				}else if (joyY == 3){
					if (joyX == 1){
						joyJump.guiText.color = new Color(0.996f,0.251f,0f,1f);
					}else{
						joyHelmet.guiText.color = new Color(0.996f,0.251f,0f,1f);
					}
				}else if (joyY == 4){
					if (joyX == 1){
						joyCancel.guiText.color = new Color(0.996f,0.251f,0f,1f);
					}else{
						joySloMo.guiText.color = new Color(0.996f,0.251f,0f,1f);
					}
				}else if (joyY == 5){
					if (joyX == 1){
						joyRestart.guiText.color = new Color(0.996f,0.251f,0f,1f);
					}else{
						button2.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 1f);
					}
				}
				
				// Escape closes with the cursor as it is. Cancel also clears the highlights and
				// sets joyX 2, joyY 3, so the controls row is highlighted when the list returns.
				if (Input.GetKeyUp(KeyCode.Escape)){
					menuTime = Time.realtimeSinceStartup;
					menuStep = 2;
					menuSwish();
				}else if(Input.GetKeyDown(buttonConfig.bCancel)){
					menuSwish();
					menuTime = Time.realtimeSinceStartup;
					menuStep = 2;
					joyX = 2;joyY = 3;
					joyLeft.guiText.color = new Color(0.996f,0.667f,0f,1f);
					joyUp.guiText.color = new Color(0.996f,0.667f,0f,1f);
					joyJump.guiText.color = new Color(0.996f,0.667f,0f,1f);
					joyCancel.guiText.color = new Color(0.996f,0.667f,0f,1f);
					joyRestart.guiText.color = new Color(0.996f,0.667f,0f,1f);
					joyExtraJump.guiText.color = new Color(0.996f,0.667f,0f,1f);
					joyMagnet.guiText.color = new Color(0.996f,0.667f,0f,1f);
					joyHelmet.guiText.color = new Color(0.996f,0.667f,0f,1f);
					joySloMo.guiText.color = new Color(0.996f,0.667f,0f,1f);
				}else if(Input.GetKeyDown(buttonConfig.bAction) && joyY > 0){
					// Action on a cell: the back cell calls menuSwish and closes with the same
					// cursor as cancel. Every other cell calls menuAction and enters its binding
					// step, 101..105 for the left column and 108..111 for the right. The joyY
					// above 0 test means nothing happens before a cell is selected.
					if (joyY == 5 && joyX == 2){
						menuSwish();
					}else{
						menuAction();
					}
					if (joyY == 1){
						if (joyX == 1){
							menuStep = 101;
						}else{
							menuStep = 108;
						}
					}
					else if (joyY == 2){
						if (joyX == 1){
							menuStep = 102;
						}else{
							menuStep = 109;
						}
					}
					else if (joyY == 3){
						if (joyX == 1){
							menuStep = 103;
						}else{
							menuStep = 110;
						}
					}
					else if (joyY == 4){
						if (joyX == 1){
							menuStep = 104;
						}else{
							menuStep = 111;
						}
					}
					else if (joyY == 5){
						if (joyX == 1){
							menuStep = 105;
						}else{
							menuStep = 2;
							joyX = 2;joyY = 3;
						}
					}
					// menuTime is stamped for every branch, so each binding step's five-second
					// wait starts here.
					menuTime = Time.realtimeSinceStartup;
				}
				
				
				// The touch rows are fixed bands 50/480 of the height tall, from 375/480 down to
				// 125/480, left half for the left column and right half for the right. A cell is
				// highlighted while touched, and binding starts on release.
				for(var i = 0; i< Input.touchCount; i++){
					if (Input.GetTouch(i).position.x > button2.guiTexture.pixelInset.x){
						if (Input.GetTouch(i).position.y < Screen.height*130/480){
							button2.guiTexture.texture = buttons[1];
						}
					}
					
					if (Input.GetTouch(i).position.x < Screen.width/2){
						if (Input.GetTouch(i).position.y > Screen.height*325/480){
							if (Input.GetTouch(i).position.y < Screen.height*375/480){
								joyLeft.guiText.color = new Color(0.996f,0.251f,0f,1f);
							}
						}
					}
					if (Input.GetTouch(i).position.x < Screen.width/2){
						if (Input.GetTouch(i).position.y > Screen.height*275/480){
							if (Input.GetTouch(i).position.y < Screen.height*325/480){
								joyUp.guiText.color = new Color(0.996f,0.251f,0f,1f);
							}
						}
					}
					if (Input.GetTouch(i).position.x < Screen.width/2){
						if (Input.GetTouch(i).position.y > Screen.height*225/480){
							if (Input.GetTouch(i).position.y < Screen.height*275/480){
								joyJump.guiText.color = new Color(0.996f,0.251f,0f,1f);
							}
						}
					}
					if (Input.GetTouch(i).position.x < Screen.width/2){
						if (Input.GetTouch(i).position.y > Screen.height*175/480){
							if (Input.GetTouch(i).position.y < Screen.height*225/480){
								joyCancel.guiText.color = new Color(0.996f,0.251f,0f,1f);
							}
						}
					}
					if (Input.GetTouch(i).position.x < Screen.width/2){
						if (Input.GetTouch(i).position.y > Screen.height*125/480){
							if (Input.GetTouch(i).position.y < Screen.height*175/480){
								joyRestart.guiText.color = new Color(0.996f,0.251f,0f,1f);
							}
						}
					}
					
					
					if (Input.GetTouch(i).position.x > Screen.width/2){
						if (Input.GetTouch(i).position.y > Screen.height*325/480){
							if (Input.GetTouch(i).position.y < Screen.height*375/480){
								joyExtraJump.guiText.color = new Color(0.996f,0.251f,0f,1f);
							}
						}
					}
					if (Input.GetTouch(i).position.x > Screen.width/2){
						if (Input.GetTouch(i).position.y > Screen.height*275/480){
							if (Input.GetTouch(i).position.y < Screen.height*325/480){
								joyMagnet.guiText.color = new Color(0.996f,0.251f,0f,1f);
							}
						}
					}
					if (Input.GetTouch(i).position.x > Screen.width/2){
						if (Input.GetTouch(i).position.y > Screen.height*225/480){
							if (Input.GetTouch(i).position.y < Screen.height*275/480){
								joyHelmet.guiText.color = new Color(0.996f,0.251f,0f,1f);
							}
						}
					}
					if (Input.GetTouch(i).position.x > Screen.width/2){
						if (Input.GetTouch(i).position.y > Screen.height*175/480){
							if (Input.GetTouch(i).position.y < Screen.height*225/480){
								joySloMo.guiText.color = new Color(0.996f,0.251f,0f,1f);
							}
						}
					}
					
					
					
					
					// The back button is checked first, then every band; if a release matches more
					// than one, the last matching check decides menuStep.
					if (Input.GetTouch(i).phase == TouchPhase.Ended){
						if (Input.GetTouch(i).position.x > button2.guiTexture.pixelInset.x){
							if (Input.GetTouch(i).position.y < Screen.height*130/480){
								menuStep = 2;
								menuTime = Time.realtimeSinceStartup;
								menuSwish();
							}
						}
						
						//EditButtons
						if (Input.GetTouch(i).position.x < Screen.width/2){
							if (Input.GetTouch(i).position.y > Screen.height*325/480){
								if (Input.GetTouch(i).position.y < Screen.height*375/480){
									menuStep = 101;
									menuTime = Time.realtimeSinceStartup;
									menuAction();
								}
							}
						}
						if (Input.GetTouch(i).position.x < Screen.width/2){
							if (Input.GetTouch(i).position.y > Screen.height*275/480){
								if (Input.GetTouch(i).position.y < Screen.height*325/480){
									menuStep = 102;
									menuTime = Time.realtimeSinceStartup;
									menuAction();
								}
							}
						}
						if (Input.GetTouch(i).position.x < Screen.width/2){
							if (Input.GetTouch(i).position.y > Screen.height*225/480){
								if (Input.GetTouch(i).position.y < Screen.height*275/480){
									menuStep = 103;
									menuTime = Time.realtimeSinceStartup;
									menuAction();
								}
							}
						}
						if (Input.GetTouch(i).position.x < Screen.width/2){
							if (Input.GetTouch(i).position.y > Screen.height*175/480){
								if (Input.GetTouch(i).position.y < Screen.height*225/480){
									menuStep = 104;
									menuTime = Time.realtimeSinceStartup;
									menuAction();
								}
							}
						}
						if (Input.GetTouch(i).position.x < Screen.width/2){
							if (Input.GetTouch(i).position.y > Screen.height*125/480){
								if (Input.GetTouch(i).position.y < Screen.height*175/480){
									menuStep = 105;
									menuTime = Time.realtimeSinceStartup;
									menuAction();
								}
							}
						}
						
						//Special buttons
						if (Input.GetTouch(i).position.x > Screen.width/2){
							if (Input.GetTouch(i).position.y > Screen.height*325/480){
								if (Input.GetTouch(i).position.y < Screen.height*375/480){
									menuStep = 108;
									menuTime = Time.realtimeSinceStartup;
									menuAction();
								}
							}
						}
						if (Input.GetTouch(i).position.x > Screen.width/2){
							if (Input.GetTouch(i).position.y > Screen.height*275/480){
								if (Input.GetTouch(i).position.y < Screen.height*325/480){
									menuStep = 109;
									menuTime = Time.realtimeSinceStartup;
									menuAction();
								}
							}
						}
						if (Input.GetTouch(i).position.x > Screen.width/2){
							if (Input.GetTouch(i).position.y > Screen.height*225/480){
								if (Input.GetTouch(i).position.y < Screen.height*275/480){
									menuStep = 110;
									menuTime = Time.realtimeSinceStartup;
									menuAction();
								}
							}
						}
						if (Input.GetTouch(i).position.x > Screen.width/2){
							if (Input.GetTouch(i).position.y > Screen.height*175/480){
								if (Input.GetTouch(i).position.y < Screen.height*225/480){
									menuStep = 111;
									menuTime = Time.realtimeSinceStartup;
									menuAction();
								}
							}
						}
						
						
					}
				}
				
			}
			
			//%%%%%%%% SET NEW KEY
			
			//JOY_LEFT
			else if (menuStep == 101){
				
				// Waiting for a new horizontal axis. Once buttonConfig.setAxis returns true, the
				// label shows the new axis name and menuJoy is latched, so the stick movement that
				// was just captured does not also move the grid cursor.
				timer = Time.realtimeSinceStartup - menuTime;
				
				if (buttonConfig.setAxis("Horizontal")){
					joyLeft.guiText.text = "Left/Right - " + buttonConfig.HAxis;
					menuStep = 1;
					menuTime = Time.realtimeSinceStartup;
					menuClick();
					menuJoy = true;
				}else{
					// Without input the label gains a dot each second. After 5 s the wait gives
					// up, shows the axis name buttonConfig still holds, and calls mySound.playClip
					// at the sound volume.
					if (timer > 5){
						joyLeft.guiText.text = "Left/Right - " + buttonConfig.HAxis;
						mySound.playClip("familiada", this.transform, StaticScript.soundVol, 1, false, "audioClip");
						menuStep = 1;
						menuTime = Time.realtimeSinceStartup;
					}else if(timer > 4){
						joyLeft.guiText.text = "Left/Right - . . . .";
					}else if(timer > 3){
						joyLeft.guiText.text = "Left/Right - . . .";
					}else if(timer > 2){
						joyLeft.guiText.text = "Left/Right - . .";
					}else if(timer > 1){
						joyLeft.guiText.text = "Left/Right - .";
					}else{
						joyLeft.guiText.text = "Left/Right -";
					}
				}
				// The shadow is refreshed on every frame of the wait because the label text can
				// change each second.
				joyLeft.GetComponent<guiTextShadow>().updateShadow();
			//JOY_UP
			}else if (menuStep == 102){
				// The same wait for the vertical axis, which also latches menuJoy when it
				// succeeds.
				timer = Time.realtimeSinceStartup - menuTime;
				
				if (buttonConfig.setAxis("Vertical")){
					joyUp.guiText.text = "Up/Down - " + buttonConfig.VAxis;
					menuStep = 1;
					menuTime = Time.realtimeSinceStartup;
					menuClick();
					menuJoy = true;
				}else{
					if (timer > 5){
						joyUp.guiText.text = "Up/Down - " + buttonConfig.VAxis;
						mySound.playClip("familiada", this.transform, StaticScript.soundVol, 1, false, "audioClip");
						menuStep = 1;
						menuTime = Time.realtimeSinceStartup;
					}else if(timer > 4){
						joyUp.guiText.text = "Up/Down - . . . .";
					}else if(timer > 3){
						joyUp.guiText.text = "Up/Down - . . .";
					}else if(timer > 2){
						joyUp.guiText.text = "Up/Down - . .";
					}else if(timer > 1){
						joyUp.guiText.text = "Up/Down - .";
					}else{
						joyUp.guiText.text = "Up/Down -";
					}
				}
				joyUp.GetComponent<guiTextShadow>().updateShadow();
			//JOY_ACTION
			}else if (menuStep == 103){
				timer = Time.realtimeSinceStartup - menuTime;
				
				// Buttons go through setButton. Unlike axes, a timeout calls clearButton for that
				// action before the label shows its name, and a successful capture calls menuClick
				// without latching menuJoy.
				if (buttonConfig.setButton("Action")){
					joyJump.guiText.text = "Action/Jump - " + buttonConfig.getButtonName("Action");
					menuStep = 1;
					menuTime = Time.realtimeSinceStartup;
					menuClick();
				}else{
					if (timer > 5){
						buttonConfig.clearButton("Action");
						joyJump.guiText.text = "Action/Jump - " + buttonConfig.getButtonName("Action");
						mySound.playClip("familiada", this.transform, StaticScript.soundVol, 1, false, "audioClip");
						menuStep = 1;
						menuTime = Time.realtimeSinceStartup;
					}else if(timer > 4){
						joyJump.guiText.text = "Action/Jump - . . . .";
					}else if(timer > 3){
						joyJump.guiText.text = "Action/Jump - . . .";
					}else if(timer > 2){
						joyJump.guiText.text = "Action/Jump - . .";
					}else if(timer > 1){
						joyJump.guiText.text = "Action/Jump - .";
					}else{
						joyJump.guiText.text = "Action/Jump -";
					}
				}
				joyJump.GetComponent<guiTextShadow>().updateShadow();
			//JOY_CANCEL
			}else if (menuStep == 104){
				// The same button wait for the cancel action, clearing it after 5 s without input.
				timer = Time.realtimeSinceStartup - menuTime;
				
				if (buttonConfig.setButton("Cancel")){
					joyCancel.guiText.text = "Cancel - " + buttonConfig.getButtonName("Cancel");
					menuStep = 1;
					menuTime = Time.realtimeSinceStartup;
					menuClick();
				}else{
					if (timer > 5){
						buttonConfig.clearButton("Cancel");
						joyCancel.guiText.text = "Cancel - " + buttonConfig.getButtonName("Cancel");
						mySound.playClip("familiada", this.transform, StaticScript.soundVol, 1, false, "audioClip");
						menuStep = 1;
						menuTime = Time.realtimeSinceStartup;
					}else if(timer > 4){
						joyCancel.guiText.text = "Cancel - . . . .";
					}else if(timer > 3){
						joyCancel.guiText.text = "Cancel - . . .";
					}else if(timer > 2){
						joyCancel.guiText.text = "Cancel - . .";
					}else if(timer > 1){
						joyCancel.guiText.text = "Cancel - .";
					}else{
						joyCancel.guiText.text = "Cancel -";
					}
				}
				joyCancel.GetComponent<guiTextShadow>().updateShadow();
			//JOY_RESTART
			}else if (menuStep == 105){
				// The same wait for restart, the bottom cell of the left column.
				timer = Time.realtimeSinceStartup - menuTime;
				
				if (buttonConfig.setButton("Restart")){
					joyRestart.guiText.text = "Restart - " + buttonConfig.getButtonName("Restart");
					menuStep = 1;
					menuTime = Time.realtimeSinceStartup;
					menuClick();
				}else{
					if (timer > 5){
						buttonConfig.clearButton("Restart");
						joyRestart.guiText.text = "Restart - " + buttonConfig.getButtonName("Restart");
						mySound.playClip("familiada", this.transform, StaticScript.soundVol, 1, false, "audioClip");
						menuStep = 1;
						menuTime = Time.realtimeSinceStartup;
					}else if(timer > 4){
						joyRestart.guiText.text = "Restart - . . . .";
					}else if(timer > 3){
						joyRestart.guiText.text = "Restart - . . .";
					}else if(timer > 2){
						joyRestart.guiText.text = "Restart - . .";
					}else if(timer > 1){
						joyRestart.guiText.text = "Restart - .";
					}else{
						joyRestart.guiText.text = "Restart -";
					}
				}
				joyRestart.GetComponent<guiTextShadow>().updateShadow();
			//JOY_EXTRA_JUMP
			}else if (menuStep == 108){
				// Right column, row 1. Here the timeout calls playClip before updating the label
				// rather than after, which changes nothing visible.
				timer = Time.realtimeSinceStartup - menuTime;
				
				if (buttonConfig.setButton("ExtraJump")){
					joyExtraJump.guiText.text = "Extra Jump - " + buttonConfig.getButtonName("ExtraJump");
					menuStep = 1;
					menuTime = Time.realtimeSinceStartup;
					menuClick();
				}else{
					if (timer > 5){
						buttonConfig.clearButton("ExtraJump");
						mySound.playClip("familiada", this.transform, StaticScript.soundVol, 1, false, "audioClip");
						joyExtraJump.guiText.text = "Extra Jump - " + buttonConfig.getButtonName("ExtraJump");
						menuStep = 1;
						menuTime = Time.realtimeSinceStartup;
					}else if(timer > 4){
						joyExtraJump.guiText.text = "Extra Jump - . . . .";
					}else if(timer > 3){
						joyExtraJump.guiText.text = "Extra Jump - . . .";
					}else if(timer > 2){
						joyExtraJump.guiText.text = "Extra Jump - . .";
					}else if(timer > 1){
						joyExtraJump.guiText.text = "Extra Jump - .";
					}else{
						joyExtraJump.guiText.text = "Extra Jump -";
					}
				}
				joyExtraJump.GetComponent<guiTextShadow>().updateShadow();
			//JOY_MAGNET
			}else if (menuStep == 109){
				// The same wait for the magnet action, right column row 2.
				timer = Time.realtimeSinceStartup - menuTime;
				
				if (buttonConfig.setButton("Magnet")){
					joyMagnet.guiText.text = "Magnet - " + buttonConfig.getButtonName("Magnet");
					menuStep = 1;
					menuTime = Time.realtimeSinceStartup;
					menuClick();
				}else{
					if (timer > 5){
						buttonConfig.clearButton("Magnet");
						joyMagnet.guiText.text = "Magnet - " + buttonConfig.getButtonName("Magnet");
						mySound.playClip("familiada", this.transform, StaticScript.soundVol, 1, false, "audioClip");
						menuStep = 1;
						menuTime = Time.realtimeSinceStartup;
					}else if(timer > 4){
						joyMagnet.guiText.text = "Magnet - . . . .";
					}else if(timer > 3){
						joyMagnet.guiText.text = "Magnet - . . .";
					}else if(timer > 2){
						joyMagnet.guiText.text = "Magnet - . .";
					}else if(timer > 1){
						joyMagnet.guiText.text = "Magnet - .";
					}else{
						joyMagnet.guiText.text = "Magnet -";
					}
				}
				joyMagnet.GetComponent<guiTextShadow>().updateShadow();
			//JOY_HELMET
			}else if (menuStep == 110){
				// The same wait for the helmet action, right column row 3.
				timer = Time.realtimeSinceStartup - menuTime;
				
				if (buttonConfig.setButton("Helmet")){
					joyHelmet.guiText.text = "Helmet - " + buttonConfig.getButtonName("Helmet");
					menuStep = 1;
					menuTime = Time.realtimeSinceStartup;
					menuClick();
				}else{
					if (timer > 5){
						buttonConfig.clearButton("Helmet");
						joyHelmet.guiText.text = "Helmet - " + buttonConfig.getButtonName("Helmet");
						mySound.playClip("familiada", this.transform, StaticScript.soundVol, 1, false, "audioClip");
						menuStep = 1;
						menuTime = Time.realtimeSinceStartup;
					}else if(timer > 4){
						joyHelmet.guiText.text = "Helmet - . . . .";
					}else if(timer > 3){
						joyHelmet.guiText.text = "Helmet - . . .";
					}else if(timer > 2){
						joyHelmet.guiText.text = "Helmet - . .";
					}else if(timer > 1){
						joyHelmet.guiText.text = "Helmet - .";
					}else{
						joyHelmet.guiText.text = "Helmet -";
					}
				}
				joyHelmet.GetComponent<guiTextShadow>().updateShadow();
			//JOY_SLOMO
			}else if (menuStep == 111){
				// The same wait for the SloMo action, shown as Bullet Time, right column row 4.
				timer = Time.realtimeSinceStartup - menuTime;
				
				if (buttonConfig.setButton("SloMo")){
					joySloMo.guiText.text = "Bullet Time - " + buttonConfig.getButtonName("SloMo");
					menuStep = 1;
					menuTime = Time.realtimeSinceStartup;
					menuClick();
				}else{
					if (timer > 5){
						buttonConfig.clearButton("SloMo");
						joySloMo.guiText.text = "Bullet Time - " + buttonConfig.getButtonName("SloMo");
						mySound.playClip("familiada", this.transform, StaticScript.soundVol, 1, false, "audioClip");
						menuStep = 1;
						menuTime = Time.realtimeSinceStartup;
					}else if(timer > 4){
						joySloMo.guiText.text = "Bullet Time - . . . .";
					}else if(timer > 3){
						joySloMo.guiText.text = "Bullet Time - . . .";
					}else if(timer > 2){
						joySloMo.guiText.text = "Bullet Time - . .";
					}else if(timer > 1){
						joySloMo.guiText.text = "Bullet Time - .";
					}else{
						joySloMo.guiText.text = "Bullet Time -";
					}
				}
				joySloMo.GetComponent<guiTextShadow>().updateShadow();
			}
			//%%%%%%%% SET NEW KEY
	
			else if (menuStep == 2){
				// Closing. The divider shrinks back to zero height and the labels leave roughly in
				// reverse, restart (offset 0) first and the top row last. At timer 1.8 (0.36 s)
				// the list re-enters through step 10, with the cursor the grid left behind.
				timer = (Time.realtimeSinceStartup - menuTime)*5f;
				
				label.guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0.5f), new Color(0.5f, 0.5f, 0.5f, 0f), timer);
				joyDivider.guiTexture.pixelInset = new Rect(0, 0, joyDivider.guiTexture.pixelInset.width, Mathf.Lerp(-Screen.height*244/480, 0, timer));
				joyDividerShadow.guiTexture.pixelInset = new Rect(joyDividerShadow.guiTexture.pixelInset.x, joyDividerShadow.guiTexture.pixelInset.y, joyDivider.guiTexture.pixelInset.width, joyDivider.guiTexture.pixelInset.height);
				joyLeft.transform.position = new Vector3(Mathf.Lerp(0.0795f, -1f, timer*2 - 1.8f ), 0.77f, 3);
				joyUp.transform.position = new Vector3(Mathf.Lerp(0.1005f, -1f, timer*2 - 1.5f ), 0.66f, 3);
				joyJump.transform.position = new Vector3(Mathf.Lerp(0.0354f, -1f, timer*2 - 1.2f ), 0.55f, 3);
				joyCancel.transform.position = new Vector3(Mathf.Lerp(0.1445f, -1f, timer*2 - 0.6f), 0.44f, 3);
				joyRestart.transform.position = new Vector3(Mathf.Lerp(0.1312f, -1f, timer*2), 0.33f, 0);
				
				joyExtraJump.transform.position = new Vector3(Mathf.Lerp(0.5396f, 1f, timer*2 - 1.8f), 0.77f, 3);
				joyMagnet.transform.position = new Vector3(Mathf.Lerp(0.6286f, 1f, timer*2 - 1.2f), 0.66f, 3);
				joyHelmet.transform.position = new Vector3(Mathf.Lerp(0.6448f, 1f, timer*2 - 0.6f), 0.55f, 3);
				joySloMo.transform.position = new Vector3(Mathf.Lerp(0.5615f, 1f, timer*2 - 0.3f), 0.44f, 3);
				if (timer > 1.8f){
					menuSwish();
					menuType = "settings";
					menuStep = 10;
					menuTime = Time.realtimeSinceStartup;
				}
			}
		}
		
		// Every frame other than the final frame of the list's closing animation returns false,
		// including all frames spent on sub-screens.
		return false;
	}
	
}
