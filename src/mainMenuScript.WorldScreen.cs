/*
 * Runs the world (chapter) selection screen as a per-frame state machine keyed on menuStep, where
 * each step computes timer as five times the seconds since menuTime, so a timer of 2 is 0.4 s.
 * Step 0 reads saved progress and builds the layout, step 1 animates it in, and step 2 handles
 * joystick, keyboard and touch input. Steps 3 and 4 slide the info box in and out, and step 11
 * animates the screen back in. Steps 5, 10 and 40–43 animate it out and then hand over by setting
 * menuType, with menuStep set to 15, 0 or 50. Every transition resets menuTime so the next step's
 * timer starts from zero.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class mainMenuScript : MonoBehaviour {
	void worldScreen() {
						/* Menu załadowania */
						if(menuStep == 0){ // transition
							// Mathf.Lerp and Color.Lerp clamp their t to 0..1, so expressions like
							// timer - 0.8 below delay a motion until timer reaches 0.8 and finish
							// it at 1.8.
							timer = (Time.time - menuTime) * 5;
							
							// The coin total is cached in coinTempValue because steps 1 and 11
							// pass it to coinCounterIn on every frame.
							coinTempValue = StaticScript.getCoins();						
							coinCounter.guiText.text = "" + coinTempValue;
							// The font size scales with screen width in integer math: 800 px wide
							// gives 68, and 1600 px gives 136.
							coinCounter.guiText.fontSize = (Screen.width * 68) / 800;
							coinCounter.transform.position = new Vector3(0, 0, 0.6f);
							coinCounter.GetComponent<guiTextShadow>().updateShadow(0, 0, null);
							
							// Called before levelsCoins and levelsClocks are read further down in
							// this step.
							StaticScript.readWorlds();
							
							levelUnlocked = ObscuredPrefs.GetInt("unlockedLevel");
							worldsUnlocked = ObscuredPrefs.GetInt("unlockedWorld");
							// A saved value above 5 is folded back into 1..5 (for example 7
							// becomes 2), and 0, which ObscuredPrefs returns for a missing key,
							// becomes 1, so the index is usable for dot, worldOkienko and the
							// stats arrays.
							actualWorld = ObscuredPrefs.GetInt("actualWorld");
							if(actualWorld > 5){
								actualWorld -= 5;
							}else if(actualWorld == 0){
								actualWorld = 1;
							}
							
							// More than five unlocked worlds turns on challenge mode. That mode
							// doubles every stat total and gives button1 its own slide in steps 10
							// and 11.
							if(worldsUnlocked > 5){
								chellengeMode = true;
							}else{
								chellengeMode = false;
							}
							
							dot[0].transform.position = new Vector3(0, 0, 0);
							// The progress dots are centred on x 0.5 with 0.05 spacing for the
							// number of unlocked worlds, capped at five. For three worlds they sit
							// at 0.45, 0.50 and 0.55.
							if(worldsUnlocked == 1){
								dot[1].transform.position = new Vector3(0.5f, 0.93f, 0);
							}else if(worldsUnlocked == 2){
								dot[1].transform.position = new Vector3(0.475f, 0.93f, 0);
								dot[2].transform.position = new Vector3(0.525f, 0.93f, 0);
							}else if(worldsUnlocked == 3){
								dot[1].transform.position = new Vector3(0.45f, 0.93f, 0);
								dot[2].transform.position = new Vector3(0.50f, 0.93f, 0);
								dot[3].transform.position = new Vector3(0.55f, 0.93f, 0);
							}else if(worldsUnlocked == 4){
								dot[1].transform.position = new Vector3(0.425f, 0.93f, 0);
								dot[2].transform.position = new Vector3(0.475f, 0.93f, 0);
								dot[3].transform.position = new Vector3(0.525f, 0.93f, 0);
								dot[4].transform.position = new Vector3(0.575f, 0.93f, 0);
							}else if(worldsUnlocked >= 5){
								dot[1].transform.position = new Vector3(0.40f, 0.93f, 0);
								dot[2].transform.position = new Vector3(0.45f, 0.93f, 0);
								dot[3].transform.position = new Vector3(0.50f, 0.93f, 0);
								dot[4].transform.position = new Vector3(0.55f, 0.93f, 0);
								dot[5].transform.position = new Vector3(0.6f, 0.93f, 0);
							}
							
							dot[actualWorld].guiTexture.texture = buttons[48];
							
							// dot[0] is placed at y 0.2 as the starting point of its slide down to
							// 0 in step 1.
							dot[0].transform.position = new Vector3(0, 0.2f, 0);
							// worldOkienko[0] holds the carousel's horizontal scroll offset.
							// Resetting it to zero means the saved actualWorld is the one shown in
							// the centre.
							worldOkienko[0].transform.position = Vector3.zero;
							
							for(int ii = 1; ii <= worldsUnlocked && ii <= 5; ii++){
								worldOkienko[ii].guiTexture.enabled = true;
								// The windows are spaced 0.5 apart with actualWorld at 0.5. For
								// actualWorld 2, window 1 lands at 0.0, window 2 at 0.5 and window
								// 3 at 1.0.
								float positionX = 0.5f +  ((ii - actualWorld)*0.50f);
								worldOkienko[ii].transform.position = new Vector3(positionX, 0.5f, 0);
								// Alpha starts at 0 so step 1 can fade the windows in.
								worldOkienko[ii].guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0f);
								// A window at or beyond either screen edge gets the minimum size
								// of half the screen. Inside the screen its size shrinks linearly
								// with distance from the centre.
								if(worldOkienko[ii].transform.position.x >= 1 || worldOkienko[ii].transform.position.x <= 0){
									worldOkienko[ii].guiTexture.pixelInset = new Rect(-Screen.width/4, -Screen.height/4, Screen.width/2, Screen.height/2);
								}else{
									// ratio is 0 at the centre and 1 at the edges. At x 0.75 it is
									// 0.5, which gives a window 0.75 of the screen's width and
									// height.
									float ratio = Mathf.Abs(worldOkienko[ii].transform.position.x-0.5f)*2; 
									float xSize = Mathf.Lerp(Screen.width, Screen.width / 2, ratio);
									float ySize = Mathf.Lerp(Screen.height, Screen.height / 2, ratio); 	
									worldOkienko[ii].guiTexture.pixelInset = new Rect(-xSize / 2, -ySize / 2, xSize, ySize);
								}
							}
							
							
							worldStats.transform.position = new Vector3(0, 0, 0);
							if(chellengeMode){
								// In challenge mode a chapter's stats add world n to its
								// counterpart n+5. The totals are therefore doubled: 126 coins, 42
								// clocks and 168 items in all.
								chapterNumbers.guiText.text = "`"+(StaticScript.levelsCoins[actualWorld]+StaticScript.levelsCoins[actualWorld+5])+"/126\n^"+(StaticScript.levelsClocks[actualWorld]+StaticScript.levelsClocks[actualWorld+5])+"/42";
								float procentTemp = (StaticScript.levelsCoins[actualWorld]+StaticScript.levelsCoins[actualWorld+5]+(StaticScript.levelsClocks[actualWorld]+StaticScript.levelsClocks[actualWorld+5]))*100/168;
								chapterProcent.guiText.text = ""+procentTemp+"%";
								chapterLabel.guiText.text = "Chapter "+actualWorld;
							}else{
								
								chapterNumbers.guiText.text = "`"+StaticScript.levelsCoins[actualWorld]+"/63\n^"+StaticScript.levelsClocks[actualWorld]+"/21";
								// The percentage is collected coins plus clocks out of 84 (63 +
								// 21). For example, 42 coins and 21 clocks give 63 * 100 / 84 =
								// 75%.
								float procentTemp = (StaticScript.levelsCoins[actualWorld]+StaticScript.levelsClocks[actualWorld])*100/84;
								chapterProcent.guiText.text = ""+(int)procentTemp+"%";
								chapterLabel.guiText.text = "Chapter "+actualWorld;
							}

							int gameCoinsA = 0;
							int gameClocksA = 0;
							// The game totals sum stat slots 1 through 14. The normal denominators
							// are five chapters' worth (315 = 5 × 63, 105 = 5 × 21), and challenge
							// mode doubles them.
							for(int ii = 1; ii <= 14; ii++){
								gameCoinsA+=StaticScript.levelsCoins[ii];
								gameClocksA+=StaticScript.levelsClocks[ii];
							}
							if(chellengeMode){
								gameNumbers.guiText.text = "`"+gameCoinsA+"/630\n^"+gameClocksA+"/210";
								float procentTemp = (gameCoinsA+gameClocksA)*100/840;
								gameProcent.guiText.text = ""+(int)procentTemp+"%";
								gameLabel.guiText.text = "Game";
							}else{
								gameNumbers.guiText.text = "`"+gameCoinsA+"/315\n^"+gameClocksA+"/105";
								float procentTemp = (gameCoinsA+gameClocksA)*100/420;
								gameProcent.guiText.text = ""+(int)procentTemp+"%";
								gameLabel.guiText.text = "Game";
							}

							chapterLabel.transform.position = new Vector3(0.57f, 0.25f, 1);
							chapterNumbers.transform.position = new Vector3(0.51f, 0.017f, 1);
							chapterProcent.transform.position = new Vector3(0.792f, 0.1f, 1);
							// Fonts scale with screen height. At 480 px the labels and numbers get
							// 38 and the percentages get 43.
							chapterLabel.guiText.fontSize = (Screen.height * 38) / 480;
							chapterNumbers.guiText.fontSize = chapterLabel.guiText.fontSize;
							chapterProcent.guiText.fontSize = (Screen.height * 43) / 480;
							
							gameLabel.transform.position = new Vector3(0.341f, 0.25f, 1);
							gameNumbers.transform.position = new Vector3(0.205f, 0.017f, 1);
							gameProcent.transform.position = new Vector3(0.4877f, 0.1f, 1);
							gameLabel.guiText.fontSize = chapterLabel.guiText.fontSize;
							gameNumbers.guiText.fontSize = chapterLabel.guiText.fontSize;
							gameProcent.guiText.fontSize = chapterProcent.guiText.fontSize;
							
							chapterLabel.GetComponent<guiTextShadow>().updateShadow(0, 0, null);
							chapterNumbers.GetComponent<guiTextShadow>().updateShadow(0, 0, null);
							chapterProcent.GetComponent<guiTextShadow>().updateShadow(0, 0, null);
							gameLabel.GetComponent<guiTextShadow>().updateShadow(0, 0, null);
							gameNumbers.GetComponent<guiTextShadow>().updateShadow(0, 0, null);
							gameProcent.GetComponent<guiTextShadow>().updateShadow(0, 0, null);
							
							// The stats block is moved to y -0.4 only after its texts are laid
							// out, as the starting point of its slide up in step 1.
							worldStats.transform.position = new Vector3(0, -0.4f, 0);
							// Both insets are proportional to the screen. At 800×480 the bar is 6
							// px wide and 105 px tall starting 20 px up, and the box is 600×200 px
							// centred horizontally.
							statsBoxBar.guiTexture.pixelInset = new Rect(-(Screen.width * 3)/800, (Screen.height*2)/48, (Screen.width * 6)/800, (Screen.height*105)/480);
							statsBox.guiTexture.pixelInset = new Rect(-(Screen.width * 3)/8, 0, (Screen.width * 6)/8, (Screen.height*20)/48);
							
							button2.guiTexture.texture= buttons[6];

							menuStep = 1;
							menuTime = Time.time;
							menuSwish();
							// Random.value / 2 + 0.75 passes a value between 0.75 and 1.25 for
							// each swish.
							mySound.playClipDelay("menuSwish", this.transform, StaticScript.soundVol, Random.value/2+0.75f, 0.6f, false, "audioClip");
						}
						
						if(menuStep == 1){ // transition
							timer = (Time.time - menuTime) * 5;
							
							for(int ii = 1; ii <= worldsUnlocked && ii <= 5; ii++){
								// The windows fade to half alpha over the whole transition (timer
								// / 2 runs from 0 to 1).
								worldOkienko[ii].guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0), new Color(0.5f, 0.5f, 0.5f, 0.5f), timer/2);
							}
							
							dot[0].transform.position = new Vector3(0, Mathf.Lerp(0.2f, 0f, timer - 0.8f), 0);
							statsBox.transform.position = new Vector3(0.5f, Mathf.Lerp(-0.4f, -0.03f, timer - 0.8f), 0);
							worldStats.transform.position = new Vector3(0, Mathf.Lerp(-0.4f, 0, timer - 0.8f), 0);
							
							// The silver coin slides in from the right edge to W / 1.14 (about
							// 0.877 of the width). Its square size is 14/48 of the screen height,
							// which is 140 px at 480.
							coinSilver.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, Screen.width/1.14f, timer), (Screen.height*377)/480, (Screen.height*14)/48, (Screen.height*14)/48);
							coinCounterIn(coinTempValue, 0);
							
							// button2 keeps its own size and slides in until its right edge meets
							// the screen's right edge.
							button2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, Screen.width - button2.guiTexture.pixelInset.width, timer), 
																	 0, 
																	 button2.guiTexture.pixelInset.width, button2.guiTexture.pixelInset.height);

							// After 0.4 s control passes to the interactive step. Focus starts on
							// row 2 (the carousel) and column 1.
							if(timer > 2){
								menuStep = 2;
								menuTime = Time.time;
								joyX = 1;
								joyY = 2;
							}
						}

						
						if(menuStep == 2){ // menu - wybierz swiat		
							timer = (Time.time - menuTime) * 5;
										
							// Column 0 is not a valid focus in rows 1 and 3, so a leftover 0 is
							// bumped to 1.
							if(joyX == 0){ joyX = 1; }

							// Every frame first restores all buttons and info items to their
							// normal texture and colour. The blocks below then highlight whatever
							// is focused or touched, so a highlight lasts only while that focus or
							// touch persists.
							coinSilver.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
							button1.guiTexture.texture = buttons[2];
							button2.guiTexture.texture = buttons[6];
							button1.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
							button2.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
							buttonTwitter.guiTexture.texture = buttons[14];
							buttonFacebook.guiTexture.texture = buttons[12];
							buttonTwitter.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
							buttonFacebook.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
							
							infoBoxShop.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
							infoBoxHelp.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
							infoBoxCredits.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
							infoBoxAchivs.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
							
							// Escape and the configured cancel key both start exit step 5. They
							// differ only in the joyX value (0 or 4) left for the next menu.
							if(Input.GetKeyUp (KeyCode.Escape)){
								menuTime = Time.time;
								menuStep = 5;
								joyX = 0;
								joyY = 0;
								menuSwish();
								mySound.playClipDelay("menuSwish", this.transform, StaticScript.soundVol, Random.value/2+0.75f, 0.3f, false, "audioClip");
							}else if (Input.GetKeyUp(buttonConfig.bCancel)){
								menuTime = Time.time;
								menuStep = 5;
								joyX = 4;
								joyY = 0;
								menuSwish();
								mySound.playClipDelay("menuSwish", this.transform, StaticScript.soundVol, Random.value/2+0.75f, 0.3f, false, "audioClip");
							}

							
							// With the info box closed the axes navigate three rows: 1 for the
							// social buttons, 2 for the carousel, and 3 for button1/button2. With
							// the box open, the else branch navigates its four items instead.
							if(!infoBox.guiTexture.enabled){

								/* Joystick */
								
								/* Up / Down Menu Select */
								if(Input.GetAxis(buttonConfig.VAxis) > -0.1 && Input.GetAxis(buttonConfig.VAxis) < 0.1 &&
								   Input.GetAxis(buttonConfig.HAxis) > -0.1 && Input.GetAxis(buttonConfig.HAxis) < 0.1){
									// menuJoy latches after each move and is cleared only when
									// both axes return inside ±0.1. A held stick therefore moves
									// focus once, not every frame.
									menuJoy = false;
								} 
										
								// A positive vertical push past 0.9 raises joyY and a negative one
								// lowers it, kept within rows 1..3.
								if(!menuJoy && Input.GetAxis(buttonConfig.VAxis) > 0.9 && joyY < 3){
										joyY += 1;
										menuJoy = true;
										menuMove();
								}else if(!menuJoy && Input.GetAxis(buttonConfig.VAxis) < -0.9 && joyY > 1){
										joyY -= 1;
										menuJoy = true;
										menuMove();
								}
								
								
								/* Left / Right Menu Select */
								if(joyY == 1){
									if(!menuJoy && Input.GetAxis(buttonConfig.HAxis) > 0.9 && joyX < 2){
											joyX += 1;
											menuJoy = true;
											menuMove();
									}else if(!menuJoy && Input.GetAxis(buttonConfig.HAxis) < -0.9 && joyX > 1){
											joyX -= 1;
											menuJoy = true;
											menuMove();
									}
									
									if(joyX == 1){
										buttonFacebook.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 1f);
									}else if(joyX == 2){
										buttonTwitter.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 1f);
									}
								}else if(joyY == 2){

									// Joystick scrolling is accepted only when the offset is
									// within 0.08 of a multiple of about 0.5. The carousel
									// therefore has to have nearly settled on a world first.
									if(Mathf.Abs(worldOkienko[0].transform.position.x%0.49f) < 0.08f){
										// worldsToRight counts unlocked worlds, capped at five,
										// beyond the saved actualWorld. It bounds how far right
										// the offset may go.
										int worldsToRight = worldsUnlocked;
										if(worldsToRight > 5){
											worldsToRight = 5;
										}
										
										if(actualWorld > 5){
											worldsToRight -= actualWorld+5;
										}else{
											worldsToRight -= actualWorld;
										}

										if(!menuJoy && Input.GetAxis(buttonConfig.HAxis) > 0.9){
											// Each push shifts the offset by 0.31, which the
											// snapping code rounds to a full world (0.31 × 2 =
											// 0.62 rounds to 1). With actualWorld 2 and five
											// worlds, the limit 0.2 - 1.5 = -1.3 lets the offset
											// reach -1.5, which is world 5, and no further.
											if(worldOkienko[0].transform.position.x > 0.2f - (worldsToRight*0.5f)){
												worldOkienko[0].transform.position -= new Vector3(0.31f,0,0);
												menuJoy = true;
												menuMove();
											}
										}else if(!menuJoy && Input.GetAxis(buttonConfig.HAxis) < -0.9){
											// Left pushes stop once the offset reaches the first
											// world. With actualWorld 2 the limit is 0.3, so the
											// offset can go from 0 to 0.5 but not beyond.
											if(worldOkienko[0].transform.position.x < -0.2f + ((actualWorld-1)*0.5f)){ 
												worldOkienko[0].transform.position += new Vector3(0.31f,0,0);
												menuJoy = true;
												menuMove();
											}
										}
									}
 								}else if(joyY == 3){
									if(!menuJoy && Input.GetAxis(buttonConfig.HAxis) > 0.9 && joyX < 2){
											joyX += 1;
											menuJoy = true;
											menuMove();
									}else if(!menuJoy && Input.GetAxis(buttonConfig.HAxis) < -0.9 && joyX > 1){
											joyX -= 1;
											menuJoy = true;
											menuMove();
									}
									
									if(joyX == 1){
										button1.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 1f);
									}else if(joyX == 2){
										 button2.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 1f);
									}
								}
								
							
								if(Input.GetKeyDown (buttonConfig.bAction))
								{
									if(joyY == 1){
										if(joyX == 1){
											openFaceBookMain();
										}else if(joyX == 2){
											openTwitterMain();
										}
									}else if(joyY == 2){
										// The centred world is actualWorld minus the offset in
										// half-screen units. With actualWorld 2 and offset -0.5
										// that gives 2 - (-1) = 3.
										worldSelected = (int) (actualWorld - Mathf.Round(worldOkienko[0].transform.position.x*2));
										
										// The selection counts only when that window sits within
										// 0.02 of the centre, so presses during a snap animation
										// are ignored.
										if(worldOkienko[worldSelected].transform.position.x < 0.52f && worldOkienko[worldSelected].transform.position.x > 0.48f){
											menuTime = Time.time;
											menuStep = 10;
											joyX = 1;
											joyY = 1;
											menuSwish();
										}
									}else if(joyY == 3){
										if(joyX == 1){
											// The info box is enabled before step 3 slides it in,
											// and its focus starts on item 1.
											infoBox.guiTexture.enabled = true;
											menuTime = Time.time;
											menuStep = 3;
											joyY = 1;
											menuSwish();
										}else if(joyX == 2){
											menuTime = Time.time;
											menuStep = 5;
											joyX = 4;
											joyY = 0;
											button2.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
											menuSwish();
											mySound.playClipDelay("menuSwish", this.transform, StaticScript.soundVol, Random.value/2+0.75f, 0.3f, false, "audioClip");
										}
									}
								}
							}else{
								/* Up / Down Menu Select */
								if(Input.GetAxis(buttonConfig.VAxis) > -0.1 && Input.GetAxis(buttonConfig.VAxis) < 0.1){
									// Only the vertical axis is checked for the dead zone here,
									// because any horizontal push closes the box below.
									menuJoy = false;
								} 
										
								// joyY 1..4 map to Help, Credits, Shop and Achievements. Moving to
								// 5 closes the box in the same frame and resets joyY to 3, so 5 is
								// never kept.
								if(!menuJoy && Input.GetAxis(buttonConfig.VAxis) > 0.9 && joyY < 6){
										joyY += 1;
										menuJoy = true;
										if(joyY < 5){
											menuMove();
										}else{
											menuSwish();
										}
								}else if(!menuJoy && Input.GetAxis(buttonConfig.VAxis) < -0.9 && joyY > 1){
										joyY -= 1;
										menuJoy = true;
										menuMove();
								}
								
								if(joyY == 1){
									infoBoxHelp.guiTexture.color = new Color(0.5f, 0.25f, 0.25f, 0.5f);
								}else if(joyY == 2){
									infoBoxCredits.guiTexture.color = new Color(0.5f, 0.25f, 0.25f, 0.5f);
								}else if(joyY == 3){
									infoBoxShop.guiTexture.color = new Color(0.5f, 0.25f, 0.25f, 0.5f);
								}else if(joyY == 4){
									infoBoxAchivs.guiTexture.color = new Color(0.5f, 0.25f, 0.25f, 0.5f);
								}else if(joyY == 5){
									menuTime = Time.time;
									menuStep = 4;
									joyY = 3;
									menuSwish();
								}
								
								/* Off menu */
								if(Input.GetAxis(buttonConfig.HAxis) < -0.9 || Input.GetAxis(buttonConfig.HAxis) > 0.9){
									 menuTime = Time.time;
									menuStep = 4;
									joyY = 3;
									menuSwish();
								}
								// The action key opens the focused item's screen through steps 43,
								// 42, 41 and 40 (Help, Credits, Shop, Achievements).
								if(Input.GetKeyDown (buttonConfig.bAction)){ 
									if(joyY == 1){
										menuStep = 43;
										menuTime = Time.time;
										menuSwish();
									}else if(joyY == 2){
										menuStep = 42;
										menuTime = Time.time;
										menuSwish();
									}else if(joyY == 3){
										menuStep = 41;
										menuTime = Time.time;
										menuSwish();
									}else if(joyY == 4){
										menuStep = 40;
										menuTime = Time.time;
										menuSwish();
									}
								}
							}
















							
							int touch = 0, touchIndex = 0;
							
							if(!infoBox.guiTexture.enabled){
							// Touches are taken in index order only while each lies in the
							// carousel band, between 13/48 and 39/48 of the screen height. The
							// loop stops at the first touch outside it, so one outside at index 0
							// counts as no drag.
							while(touchIndex < Input.touchCount && (Input.GetTouch(touchIndex).position.y > (Screen.height*13)/48 && Input.GetTouch(touchIndex).position.y < (Screen.height*39)/48)){
								
								if(Input.GetTouch(touchIndex).phase == TouchPhase.Moved){
									// The dragging touch's index is recorded so that its release
									// is not treated as a tap on a world.
									movingTouchId = touchIndex;
									
									// A drag moves the offset by deltaPosition.x / 200, so 100 px
									// of finger travel scrolls exactly one world.
									worldOkienko[0].transform.position += new Vector3(Input.GetTouch(touchIndex).deltaPosition.x/200f,0,0);
									
									// The offset is clamped between the first world on the left
									// and the last unlocked world on the right, capped at five.
									// With actualWorld 2 and seven unlocked worlds the lower bound
									// ends at -1.5 after both checks.
									if(worldOkienko[0].transform.position.x > 0.5f*(actualWorld-1)){
										worldOkienko[0].transform.position = new Vector3(0.5f*(actualWorld-1),0,0);
									}
									if(worldOkienko[0].transform.position.x < -0.5f*(worldsUnlocked-actualWorld)){
										worldOkienko[0].transform.position = new Vector3(-0.5f*(worldsUnlocked-actualWorld),0,0);
									}
									if(worldOkienko[0].transform.position.x < -0.5f*(5-actualWorld)){
										worldOkienko[0].transform.position = new Vector3(-0.5f*(5-actualWorld),0,0);
									}
								}
								touchIndex++;
								
							}

							if(touchIndex == 0){
								// With no drag in progress the offset snaps to the nearest half.
								// For example, -0.62 × 2 rounds to -1, and SmoothDamp eases the
								// offset toward -0.5 using backPositionRef as its velocity state
								// between frames.
								backPosition = Mathf.Round(worldOkienko[0].transform.position.x * 2);
								worldOkienko[0].transform.position = new Vector3( Mathf.SmoothDamp(worldOkienko[0].transform.position.x, backPosition/2, ref backPositionRef, 0.1f), 0, 0);
								
								int shownWorld = (int) (actualWorld - backPosition);
								// Character 8 of the label is the digit right after "Chapter ".
								// Subtracting 48, the code of '0', gives the chapter number
								// currently shown, so the stats are rebuilt only when the centred
								// world changes.
								if(shownWorld != chapterLabel.guiText.text[8]-48){
									
									if(chellengeMode){
										chapterNumbers.guiText.text = "`"+(StaticScript.levelsCoins[shownWorld]+StaticScript.levelsCoins[shownWorld+5])+"/126\n^"+(StaticScript.levelsClocks[shownWorld]+StaticScript.levelsClocks[shownWorld+5])+"/42";
										float procentTemp = (StaticScript.levelsCoins[shownWorld]+StaticScript.levelsCoins[shownWorld+5]+(StaticScript.levelsClocks[shownWorld]+StaticScript.levelsClocks[shownWorld+5]))*100/168;
										chapterProcent.guiText.text = ""+(int)procentTemp+"%";
										chapterLabel.guiText.text = "Chapter "+(shownWorld);
									}else{
										
										chapterNumbers.guiText.text = "`"+StaticScript.levelsCoins[shownWorld]+"/63\n^"+StaticScript.levelsClocks[shownWorld]+"/21";
										float procentTemp = (StaticScript.levelsCoins[shownWorld]+StaticScript.levelsClocks[shownWorld])*100/84;
										chapterProcent.guiText.text = ""+(int)procentTemp+"%";
										chapterLabel.guiText.text = "Chapter "+(shownWorld);
									}
									chapterLabel.GetComponent<guiTextShadow>().updateShadow(0, 0, null);
									chapterNumbers.GetComponent<guiTextShadow>().updateShadow(0, 0, null);
									chapterProcent.GetComponent<guiTextShadow>().updateShadow(0, 0, null);
								}
							}
							}
							
							// This pass handles every touch regardless of the band. While a finger
							// is down it shows pressed states, and on release it performs the
							// action under the finger.
							for(;touch < Input.touchCount; touch++){
								
								/* Info button touch, when on screen*/
								if(infoBox.guiTexture.enabled){
									// The info items sit in the left 25/80 of the screen in height
									// bands from the bottom: Achievements 15–20, Shop 21–27,
									// Credits 28–33 and Help 33–40, all in 48ths.
									if(Input.GetTouch(touch).position.x < (Screen.width * 25) / 80){
										if(Input.GetTouch(touch).position.y > (Screen.height * (15)) / 48){
											if(Input.GetTouch(touch).position.y < (Screen.height * (20)) / 48){
											     infoBoxAchivs.guiTexture.color = new Color(0.5f, 0.25f, 0.25f, 0.5f);
											}
										}
	
										if(Input.GetTouch(touch).position.y > (Screen.height * (21)) / 48){
											if(Input.GetTouch(touch).position.y < (Screen.height * (27)) / 48){
											     infoBoxShop.guiTexture.color = new Color(0.5f, 0.25f, 0.25f, 0.5f);
											}
										} 
										
										if(Input.GetTouch(touch).position.y > (Screen.height * (28)) / 48){
											if(Input.GetTouch(touch).position.y < (Screen.height * (33)) / 48){
											     infoBoxCredits.guiTexture.color = new Color(0.5f, 0.25f, 0.25f, 0.5f);
											}
										}
	
										if(Input.GetTouch(touch).position.y > (Screen.height * (33)) / 48){
											if(Input.GetTouch(touch).position.y < (Screen.height * (40)) / 48){
											     infoBoxHelp.guiTexture.color = new Color(0.5f, 0.25f, 0.25f, 0.5f);
											}
										}
									}
								}
								
								// The coin counter area is the top-right corner: right of 65/80 of
								// the width and above 41/48 of the height.
								if(Input.GetTouch(touch).position.x > (Screen.width * (65)) / 80){
									if(Input.GetTouch(touch).position.y > (Screen.height * (41)) / 48){
										coinSilver.guiTexture.color = new Color(0.3f, 0.3f, 0.3f, 0.5f);
									}
								}
								
								// button1 and button2 occupy the bottom 13/48 of the screen. Their
								// horizontal hit areas come from their current pixel insets.
								if(Input.GetTouch(touch).position.x < button1.guiTexture.pixelInset.x + button1.guiTexture.pixelInset.width){
									if(Input.GetTouch(touch).position.y < (Screen.height * (13)) / 48){
										button1.guiTexture.texture = buttons[3];
									}
								}
								
								if(Input.GetTouch(touch).position.x > button2.guiTexture.pixelInset.x){
									if(Input.GetTouch(touch).position.y < (Screen.height * (13)) / 48){
										button2.guiTexture.texture = buttons[7];
									}
								}

								if(Input.GetTouch(touch).position.x > buttonFacebook.guiTexture.pixelInset.x){
									if(Input.GetTouch(touch).position.x < buttonFacebook.guiTexture.pixelInset.x + buttonFacebook.guiTexture.pixelInset.width){
										if(Input.GetTouch(touch).position.y > (Screen.height * (41)) / 48){
											buttonFacebook.guiTexture.texture = buttons[13];
										}
									}
								}
								
								if(Input.GetTouch(touch).position.x > buttonTwitter.guiTexture.pixelInset.x){
									if(Input.GetTouch(touch).position.x < buttonTwitter.guiTexture.pixelInset.x + buttonTwitter.guiTexture.pixelInset.width){
										if(Input.GetTouch(touch).position.y > (Screen.height * (41)) / 48){
											buttonTwitter.guiTexture.texture = buttons[15];
										}
									}
								}
								
								if(Input.GetTouch(touch).phase == TouchPhase.Ended){
									if(Input.GetTouch(touch).position.y > (Screen.height * (13)) / 48){
										if(Input.GetTouch(touch).position.y < (Screen.height * (39)) / 48){
												if(Input.GetTouch(touch).position.x > ((Screen.width*17)/80)){
													if(Input.GetTouch(touch).position.x < ((Screen.width*63)/80)){
														// A release counts as a world tap only inside the
														// central carousel area, to the right of the info
														// box's right edge, and for a touch that was not
														// dragging.
														if(Input.GetTouch(touch).position.x > infoBox.guiTexture.pixelInset.x + infoBox.guiTexture.pixelInset.width && touch != movingTouchId){
																worldSelected = (int) (actualWorld - Mathf.Round(worldOkienko[0].transform.position.x*2));
																
																if(worldOkienko[worldSelected].transform.position.x < 0.52f && worldOkienko[worldSelected].transform.position.x > 0.48f){
																	menuTime = Time.time;
																	menuStep = 10;
																	menuSwish();
																}
															}
													}
												}
										}
									}
									
									if(infoBox.guiTexture.enabled){
										if(Input.GetTouch(touch).position.x < (Screen.width * 25) / 80){
											if(Input.GetTouch(touch).position.y > (Screen.height * (15)) / 48){
												if(Input.GetTouch(touch).position.y < (Screen.height * (20)) / 48){
												     menuStep = 40;
													menuTime = Time.time;
													menuSwish();
												}
											}
	
		           							if(Input.GetTouch(touch).position.y > (Screen.height * (21)) / 48){
												if(Input.GetTouch(touch).position.y < (Screen.height * (27)) / 48){
												     menuStep = 41;
													menuTime = Time.time;
													menuSwish();
												}
											}
											
											if(Input.GetTouch(touch).position.y > (Screen.height * (28)) / 48){
												if(Input.GetTouch(touch).position.y < (Screen.height * (33)) / 48){
												     menuStep = 42;
													menuTime = Time.time;
													menuSwish();
												}
											}

											if(Input.GetTouch(touch).position.y > (Screen.height * (33)) / 48){
												if(Input.GetTouch(touch).position.y < (Screen.height * (40)) / 48){
												     menuStep = 43;
													menuTime = Time.time;
													menuSwish();
												}
											}
										}
									}
									
									// Releasing on the coin counter opens the shop through step
									// 41, the same step as the Shop item.
									if(Input.GetTouch(touch).position.x > (Screen.width * (65)) / 80){
										if(Input.GetTouch(touch).position.y > (Screen.height * (41)) / 48){
											menuStep = 41;
											menuTime = Time.time;
											
											coinSilver.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
											menuSwish();
										}
									}
									
									if(Input.GetTouch(touch).position.x > buttonFacebook.guiTexture.pixelInset.x){
										if(Input.GetTouch(touch).position.x < buttonFacebook.guiTexture.pixelInset.x + buttonFacebook.guiTexture.pixelInset.width){
											if(Input.GetTouch(touch).position.y > (Screen.height * (41)) / 48){
												openFaceBookMain();
											}
										}
									}
									
									if(Input.GetTouch(touch).position.x > buttonTwitter.guiTexture.pixelInset.x){
										if(Input.GetTouch(touch).position.x < buttonTwitter.guiTexture.pixelInset.x + buttonTwitter.guiTexture.pixelInset.width){
											if(Input.GetTouch(touch).position.y > (Screen.height * (41)) / 48){
												openTwitterMain();
											}
										}
									}

									// button1 toggles the info box. It opens through step 3 with
									// joyY 0, so no item is focused, and closes through step 4.
									if(Input.GetTouch(touch).position.x < button1.guiTexture.pixelInset.x + button1.guiTexture.pixelInset.width){
										if(Input.GetTouch(touch).position.y < (Screen.height * (13)) / 48){
											if(!infoBox.guiTexture.enabled){
												infoBox.guiTexture.enabled = true;
												joyY = 0;
												menuTime = Time.time;
												menuStep = 3;
												menuSwish();
											}else{
												menuTime = Time.time;
												menuStep = 4;
												menuSwish();
											}
										}
									}
									
									if(Input.GetTouch(touch).position.x > button2.guiTexture.pixelInset.x){
										if(Input.GetTouch(touch).position.y < (Screen.height * (13)) / 48){
											menuTime = Time.time;
											menuStep = 5;
											joyX = 0;
											joyY = 0;
											menuSwish();
										}
									}
									
									// Any finished touch clears the drag marker. 99 is simply an
									// index outside the loop's range.
									movingTouchId = 99;
								}
							}
							
							// Each frame marks the centred world's dot with the active texture
							// (48) and re-sizes every window for its current distance from the
							// centre, using the same formula as step 0.
							for(int ii = 1; ii <= worldsUnlocked && ii <= 5; ii++){
								if(ii == actualWorld - Mathf.Round(worldOkienko[0].transform.position.x*2)){
									dot[ii].guiTexture.texture = buttons[48];
								}else{
									dot[ii].guiTexture.texture = buttons[47];
								}
								
								if(worldOkienko[ii].transform.position.x >= 1 || worldOkienko[ii].transform.position.x <= 0){
									worldOkienko[ii].guiTexture.pixelInset = new Rect(-Screen.width/4, -Screen.height/4, Screen.width/2, Screen.height/2);
								}else{
									float ratio = Mathf.Abs(worldOkienko[ii].transform.position.x-0.5f)*2; 
									float xSize = Mathf.Lerp(Screen.width, Screen.width / 2, ratio);
									float ySize = Mathf.Lerp(Screen.height, Screen.height / 2, ratio); 	
									worldOkienko[ii].guiTexture.pixelInset = new Rect(-xSize / 2, -ySize / 2, xSize, ySize);
								}
							}
						}
						
						if(menuStep == 3){ // opening info box
							timer = (Time.time - menuTime) * 5;
							
							 // The info box slides right in 0.2 s. At 800×480 it goes from x -350
							 // to -60 at a fixed y of 95 px.
							 infoBox.guiTexture.pixelInset = new Rect(Mathf.Lerp(-(Screen.height*35)/48, (-Screen.width*6)/80, timer), ((Screen.height*95)/480), infoBox.guiTexture.pixelInset.width, infoBox.guiTexture.pixelInset.height);
							
							 // The four item overlays copy the box's inset so their highlights
							 // stay aligned with it during the slide.
							 infoBoxShop.guiTexture.pixelInset = infoBox.guiTexture.pixelInset;
							 infoBoxHelp.guiTexture.pixelInset = infoBox.guiTexture.pixelInset;
							 infoBoxCredits.guiTexture.pixelInset = infoBox.guiTexture.pixelInset;
							 infoBoxAchivs.guiTexture.pixelInset = infoBox.guiTexture.pixelInset;

							if(timer > 1){
								menuStep = 2;
							}
						}
						
						if(menuStep == 4){ // closing info box
							timer = (Time.time - menuTime) * 5;
							
							infoBox.guiTexture.pixelInset = new Rect(Mathf.Lerp((-Screen.width*6)/80, -(Screen.height*(35))/48, timer), ((Screen.height*(95))/480), infoBox.guiTexture.pixelInset.width, infoBox.guiTexture.pixelInset.height);
							
							infoBoxShop.guiTexture.pixelInset = infoBox.guiTexture.pixelInset;
							 infoBoxHelp.guiTexture.pixelInset = infoBox.guiTexture.pixelInset;
							 infoBoxCredits.guiTexture.pixelInset = infoBox.guiTexture.pixelInset;
							 infoBoxAchivs.guiTexture.pixelInset = infoBox.guiTexture.pixelInset;

							// The box is disabled only after the slide-out ends. Until then step 2
							// keeps treating input as info-box navigation.
							if(timer > 1){
								menuStep = 2;
								infoBox.guiTexture.enabled = false;
							}
						}

						if(menuStep == 5){ // transition
							timer = (Time.time - menuTime) * 5;
							
							for(int ii = 1; ii <= worldsUnlocked && ii <= 5; ii++){
								worldOkienko[ii].guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0.5f), new Color(0.5f, 0.5f, 0.5f, 0), timer/2);
							}
							
							// The exit reverses step 1: the windows fade out, dot[0] rises to 0.2,
							// and the stats slide down to -0.4. The coin and button2 leave after a
							// 0.8 delay.
							dot[0].transform.position = new Vector3(0, Mathf.Lerp(0, 0.2f, timer), 0);
							statsBox.transform.position = new Vector3(0.5f, Mathf.Lerp(- 0.03f, -0.4f, timer), 0);
							worldStats.transform.position = new Vector3(0, Mathf.Lerp(0, -0.4f, timer), 0);
							
							coinSilver.guiTexture.pixelInset = new Rect(Mathf.Lerp((Screen.width/1.14f), Screen.width, timer - 0.8f), (Screen.height*377)/480, (Screen.height*14)/48, (Screen.height*14)/48);
							coinCounterOut(0.8f);
							
							button2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width - button2.guiTexture.pixelInset.width, Screen.width, timer - 0.8f), 
																	 0, 
																	 button2.guiTexture.pixelInset.width, button2.guiTexture.pixelInset.height);
														
							// If the info box is open, it slides out together with the rest of the
							// screen.
							if(infoBox.guiTexture.enabled){
								 infoBox.guiTexture.pixelInset = new Rect(Mathf.Lerp((-Screen.width*6)/80, -(Screen.height*35)/48, timer), (Screen.height*95)/480, infoBox.guiTexture.pixelInset.width, infoBox.guiTexture.pixelInset.height);
								
								 infoBoxShop.guiTexture.pixelInset = infoBox.guiTexture.pixelInset;
								 infoBoxHelp.guiTexture.pixelInset = infoBox.guiTexture.pixelInset;
								 infoBoxCredits.guiTexture.pixelInset = infoBox.guiTexture.pixelInset;
								 infoBoxAchivs.guiTexture.pixelInset = infoBox.guiTexture.pixelInset;
							}
							
							// After 0.4 s the main menu takes over at menuStep 15. All five dots
							// are reset to the inactive texture so none stays highlighted.
							if(timer > 2){
								button2.guiTexture.texture= buttons[8];
								menuType = "main";
								menuStep = 15;
								menuTime = Time.time;
								infoBox.guiTexture.enabled = false;
								dot[1].guiTexture.texture = buttons[47];
								dot[2].guiTexture.texture = buttons[47];
								dot[3].guiTexture.texture = buttons[47];
								dot[4].guiTexture.texture = buttons[47];
								dot[5].guiTexture.texture = buttons[47];
								menuSwish();
							}
						}

						if(menuStep == 10){ // transition
							timer = (Time.time - menuTime) * 5;

							for(int ii = 1; ii <= worldsUnlocked && ii <= 5; ii++){
								worldOkienko[ii].guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0.5f), new Color(0.5f, 0.5f, 0.5f, 0), timer/2);
							}

							dot[0].transform.position = new Vector3(0, Mathf.Lerp(0, 0.2f, timer), 0);

							// Twitter leaves after a 0.5 delay and Facebook leaves immediately,
							// moving to twice its width off the left edge.
							buttonTwitter.guiTexture.pixelInset = new Rect(Mathf.Lerp((Screen.width*12)/80, -buttonTwitter.guiTexture.pixelInset.width, timer - 0.5f), (Screen.height*403)/480, buttonTwitter.guiTexture.pixelInset.width, buttonTwitter.guiTexture.pixelInset.height);
							buttonFacebook.guiTexture.pixelInset = new Rect(Mathf.Lerp((Screen.width*15)/800, -buttonFacebook.guiTexture.pixelInset.width * 2, timer), (Screen.height*403)/480, buttonFacebook.guiTexture.pixelInset.width, buttonFacebook.guiTexture.pixelInset.height);
							
							coinSilver.guiTexture.pixelInset = new Rect(Mathf.Lerp((Screen.width/1.14f), Screen.width, timer), (Screen.height*377)/480, (Screen.height*14)/48, (Screen.height*14)/48);
							coinCounterOut(0.5f);
							
							// button1 is moved out only in challenge mode. In that mode it also
							// gets texture 57 when the level select takes over.
							if(chellengeMode){
								button1.guiTexture.pixelInset = new Rect(Mathf.Lerp(0, -button1.guiTexture.pixelInset.width, timer), 0, button1.guiTexture.pixelInset.width, button1.guiTexture.pixelInset.height);
							}
														
							if(infoBox.guiTexture.enabled){
								 infoBox.guiTexture.pixelInset = new Rect(Mathf.Lerp((-Screen.width*6)/80, -(Screen.height*35)/48, timer), (Screen.height*95)/480, infoBox.guiTexture.pixelInset.width, infoBox.guiTexture.pixelInset.height);
								
								 infoBoxShop.guiTexture.pixelInset = infoBox.guiTexture.pixelInset;
								 infoBoxHelp.guiTexture.pixelInset = infoBox.guiTexture.pixelInset;
								 infoBoxCredits.guiTexture.pixelInset = infoBox.guiTexture.pixelInset;
								 infoBoxAchivs.guiTexture.pixelInset = infoBox.guiTexture.pixelInset;
							}
							
							// The level select starts at its own step 0 and reads worldSelected,
							// which was set when the world was chosen.
							if(timer > 2){
								menuType = "levelSelect";
								menuStep = 0;
								menuTime = Time.time;
								infoBox.guiTexture.enabled = false;
								
								if(chellengeMode){
									button1.guiTexture.texture = buttons[57];
								}
							}
						}

						// Step 11 reverses step 10 and returns to step 2 without re-running step
						// 0. It reuses the worldsUnlocked, chellengeMode and coinTempValue values
						// set there.
						if(menuStep == 11){ // transition
							timer = (Time.time - menuTime) * 5;
							
							for(int ii = 1; ii <= worldsUnlocked && ii <= 5; ii++){
								worldOkienko[ii].guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0), new Color(0.5f, 0.5f, 0.5f, 0.5f), timer/2);
							}
							
							dot[0].transform.position = new Vector3(0, Mathf.Lerp(0.2f, 0, timer - 0.8f), 0);
							coinSilver.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, Screen.width/1.14f, timer), (Screen.height*377)/480, (Screen.height*14)/48, (Screen.height*14)/48);
							coinCounter.guiText.fontSize = (Screen.width * 68) / 800;
							
							buttonTwitter.guiTexture.pixelInset = new Rect(Mathf.Lerp(-buttonTwitter.guiTexture.pixelInset.width, (Screen.width*12)/80, timer), (Screen.height*403)/480, buttonTwitter.guiTexture.pixelInset.width, buttonTwitter.guiTexture.pixelInset.height);
							// Facebook slides back after a 0.3 delay, trailing Twitter.
							buttonFacebook.guiTexture.pixelInset = new Rect(Mathf.Lerp(-buttonFacebook.guiTexture.pixelInset.width * 2, (Screen.width*15) / 800, timer - 0.3f), (Screen.height*403)/480, buttonFacebook.guiTexture.pixelInset.width, buttonFacebook.guiTexture.pixelInset.height);
							
							coinCounterIn(coinTempValue, 0);
							
							if(chellengeMode){
								button1.guiTexture.pixelInset = new Rect(Mathf.Lerp(-button1.guiTexture.pixelInset.width, 0, timer), 0, button1.guiTexture.pixelInset.width, button1.guiTexture.pixelInset.height);
							}
							
							if(timer > 2){
								menuStep = 2;
								menuTime = Time.time;
							}
						}

						
						
						
						
						// Steps 40–43 share one exit animation and differ only in the menuType set
						// at the end.
						if(menuStep == 40 || menuStep == 41 || menuStep == 42 || menuStep == 43){ // transition
							timer = (Time.time - menuTime) * 5;
							
							button1.guiTexture.pixelInset = new Rect(Mathf.Lerp(0, -button1.guiTexture.pixelInset.width, timer), 0, button1.guiTexture.pixelInset.width, button1.guiTexture.pixelInset.height);
							buttonTwitter.guiTexture.pixelInset = new Rect(Mathf.Lerp((Screen.width*12)/80, -buttonTwitter.guiTexture.pixelInset.width, timer - 0.3f), (Screen.height*403)/480, buttonTwitter.guiTexture.pixelInset.width, buttonTwitter.guiTexture.pixelInset.height);
							buttonFacebook.guiTexture.pixelInset = new Rect(Mathf.Lerp((Screen.width*15)/800, -buttonFacebook.guiTexture.pixelInset.width * 2, timer), (Screen.height*403)/480, buttonFacebook.guiTexture.pixelInset.width, buttonFacebook.guiTexture.pixelInset.height);
							
							for(int ii = 1; ii <= worldsUnlocked && ii <= 5; ii++){
								worldOkienko[ii].guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0.5f), new Color(0.5f, 0.5f, 0.5f, 0), timer - 0.3f);
							}
							
							dot[0].transform.position = new Vector3(0, Mathf.Lerp(0, 0.2f, timer), 0);
							statsBox.transform.position = new Vector3(0.5f, Mathf.Lerp(- 0.03f, -0.4f, timer), 0);
							worldStats.transform.position = new Vector3(0, Mathf.Lerp(0, -0.4f, timer), 0);

							// The shop (41) keeps the coin counter on screen. The other three
							// screens slide it out.
							if(menuStep != 41){
								coinSilver.guiTexture.pixelInset = new Rect(Mathf.Lerp((Screen.width/1.14f), Screen.width, timer), (Screen.height*377)/480, (Screen.height*14)/48, (Screen.height*14)/48);
								coinCounterOut(0.5f);
							}
							
							if(infoBox.guiTexture.enabled){
								 infoBox.guiTexture.pixelInset = new Rect(Mathf.Lerp((-Screen.width*6)/80, -(Screen.height*35)/48, timer), (Screen.height*95)/480, infoBox.guiTexture.pixelInset.width, infoBox.guiTexture.pixelInset.height);
								
								 infoBoxShop.guiTexture.pixelInset = infoBox.guiTexture.pixelInset;
								 infoBoxHelp.guiTexture.pixelInset = infoBox.guiTexture.pixelInset;
								 infoBoxCredits.guiTexture.pixelInset = infoBox.guiTexture.pixelInset;
								 infoBoxAchivs.guiTexture.pixelInset = infoBox.guiTexture.pixelInset;
							}
							
							// When the label is fully transparent, its inset and texture are set
							// up in advance for the next screen.
							if(label.guiTexture.color.a == 0){
								label.guiTexture.pixelInset = new Rect(0, Screen.height*38/48, Screen.width, Screen.height*10/48);
								label.guiTexture.texture = buttons[25];
							}
							
							
							// After 0.28 s (timer 1.4) the chosen screen takes over at menuStep
							// 50, and the info box is disabled. Only credits and help play an
							// extra swish here.
							if(timer > 1.4f){
								if(menuStep == 40){ // achievementy
									menuType = "achievements";
								}else if(menuStep == 41){ // sklep
									menuType = "shop";
								}else if(menuStep == 42){ // credits
									menuType = "credits";
									menuSwish();
								}else if(menuStep == 43){ // help
									menuType = "help";
									menuSwish();
								}
								
								menuStep = 50;
								menuTime = Time.time;
								infoBox.guiTexture.enabled = false;
							}
						}
					}
}
