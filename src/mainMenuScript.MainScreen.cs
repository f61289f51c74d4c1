/*
 * Runs the main menu screen as a per-frame state machine keyed on menuStep, with menuTime marking
 * when the current step began. Most steps turn elapsed time into a timer and pass it to Mathf.Lerp
 * or Color.Lerp, which clamp to 0..1, to slide, scale or fade the menu textures. Step 12 is the
 * idle screen: it reads controller axes, keys and touches, and moves to the step for the chosen
 * action. Other steps open or close the info panel, show the exit dialog, or run the exit
 * animations that hand control to another menuType. The step checks are separate ifs in source
 * order, so a step set by an earlier block runs its later block in the same frame.
 */
using UnityEngine;

public partial class mainMenuScript : MonoBehaviour {
	/// <summary>
	/// Called once per frame while this screen is active; it returns nothing and works only through
	/// the shared menu fields.
	/// </summary>
	private void mainScreen(){
			if (menuStep == 0) {
				// A menuTime of zero means the opening step has no start time yet, so the first
				// frame sets one.
				if(menuTime==0) menuTime=Time.time;
				
				// kurtyna is passed the seconds spent in this step and returns true when its
				// animation is done; only then does the slide-in begin.
				if( kurtyna(false,(Time.time-menuTime))){
					menuSwish();
					menuTime=Time.time;
					// Step 11's block comes next in source order, so it starts on this same frame
					// with timer near zero.
					menuStep=11;
				}
			}
			if(menuStep==11){
				// Multiplying by 5 makes timer reach 1 after 0.2 seconds, so every Lerp below that
				// uses timer alone finishes in 0.2 s.
				timer=(Time.time-menuTime)*5;
				
				button1.guiTexture.texture=buttons[2];
				button2.guiTexture.texture=buttons[8];
				
				// Lerp clamps its t to 0..1, so timer-0.3f keeps these buttons at their off-screen
				// start for the first 0.06 s and staggers them after the play button and the
				// Twitter button.
				button1.guiTexture.pixelInset=new Rect(Mathf.Lerp(-button1.guiTexture.pixelInset.width, 0.0f,timer-0.3f), 0.0f, button1.guiTexture.pixelInset.width,button1.guiTexture.pixelInset.height);
				button2.guiTexture.pixelInset=new Rect(Mathf.Lerp(Screen.width, Screen.width-button2.guiTexture.pixelInset.width,timer-0.3f), 0.0f, button2.guiTexture.pixelInset.width,button2.guiTexture.pixelInset.height);
				buttonTwitter.guiTexture.pixelInset=new Rect(Mathf.Lerp(-buttonTwitter.guiTexture.pixelInset.width, Screen.width*12/80,	timer), Screen.height*403/480, buttonTwitter.guiTexture.pixelInset.width,buttonTwitter.guiTexture.pixelInset.height);
				buttonFacebook.guiTexture.pixelInset=new Rect(Mathf.Lerp(-buttonFacebook.guiTexture.pixelInset.width*2, Screen.width*15/800, 	timer-0.3f), Screen.height*403/480, buttonFacebook.guiTexture.pixelInset.width,buttonFacebook.guiTexture.pixelInset.height);	
				buttonMute.guiTexture.pixelInset=new Rect(Mathf.Lerp(Screen.width, Screen.width*660/800, timer-0.3f), Screen.height*380/480, buttonMute.guiTexture.pixelInset.width,buttonMute.guiTexture.pixelInset.height);
				float buttonScale=1.7f;
				// The play button starts at 1.7 times its resting size and shrinks to it; at 800
				// px wide it goes from 765 to 450 px, and the x of -width/2 keeps it centred on
				// its transform as it shrinks.
				float buttonPlayWidth=Mathf.Lerp((Screen.width*45/80)*buttonScale, (Screen.width*45/80), timer);
				float buttonPlayHeight=Mathf.Lerp((Screen.height*25/48)*buttonScale, (Screen.height*25/48), timer);
							buttonPlay.guiTexture.pixelInset=new Rect(-buttonPlayWidth/2, 	//position (x)
								Mathf.Lerp(-buttonPlayHeight, -Screen.height*7/48, timer), 	//position (y)
								buttonPlayWidth, buttonPlayHeight); 	//size
				// Waiting for timer 1.5 (0.3 s) gives the staggered slides time to finish before
				// the idle step starts.
				if(timer>1.5f){
					// The music source is made only once; later returns to this step find
					// gameMusic set and keep the track that is already playing.
					if(gameMusic==null){
						GameObject musicSource = new GameObject ("_muzyka");
						gameMusic = musicSource.AddComponent<AudioSource>();
						gameMusic.clip=mySound.gameTheme;
						gameMusic.loop=true;
						
						// The starting volume comes from StaticScript.musicVol, and step 12
						// re-applies it every frame.
						gameMusic.volume=StaticScript.musicVol;
						gameMusic.Play ();				
					}
					menuTime=Time.time;
					menuStep=12;
				}
				
			}
			// A second way into the idle step: it brings in only the play button, button2 and
			// mute, and fades menuBG from alpha 0.5 to 0 instead of moving button1 and the social
			// buttons.
			if(menuStep==15){
				timer=(Time.time-menuTime)*5;
				
				buttonPlay.guiTexture.texture=buttons[0];
						
				button1.guiTexture.texture=buttons[2];
				button2.guiTexture.texture=buttons[8];
				
				button2.guiTexture.pixelInset=new Rect(Mathf.Lerp(Screen.width, Screen.width-button2.guiTexture.pixelInset.width,timer-0.3f), 0.0f, button2.guiTexture.pixelInset.width,button2.guiTexture.pixelInset.height);
				buttonMute.guiTexture.pixelInset=new Rect(Mathf.Lerp(Screen.width, Screen.width*660/800, timer-0.3f), Screen.height*380/480, buttonMute.guiTexture.pixelInset.width,buttonMute.guiTexture.pixelInset.height);
				menuBG.guiTexture.color=Color.Lerp(new Color(0.5f,0.5f,0.5f,0.5f), new Color(0.5f,0.5f,0.5f,0.0f), timer);
				float buttonScale=1.7f;
				float buttonPlayWidth=Mathf.Lerp((Screen.width*45/80)*buttonScale, (Screen.width*45/80), timer);
				float buttonPlayHeight=Mathf.Lerp((Screen.height*25/48)*buttonScale, (Screen.height*25/48), timer);
				buttonPlay.guiTexture.pixelInset=new Rect(-buttonPlayWidth/2,	//position (x)
							Mathf.Lerp(-buttonPlayHeight, -Screen.height*7/48, timer), 	//position (y)
							buttonPlayWidth,
							buttonPlayHeight); 	//size
				
				// Unlike step 11, this path does not create gameMusic, so step 12 needs it to
				// exist already.
				if(timer>1.5f){
					menuTime=Time.time;
					menuStep=12;
				}
						
			}
			// Idle step: it resets every texture and colour to its normal state each frame, then
			// re-highlights what the stick or a touch points at, so a highlight lasts only while
			// it is still chosen.
			if(menuStep==12){
				
				// Re-applying the shared volume each frame makes mute and volume changes elsewhere
				// take effect here at once.
				gameMusic.volume=StaticScript.musicVol;
						
				button1.guiTexture.texture=buttons[2];
				button2.guiTexture.texture=buttons[8];
				
				buttonTwitter.guiTexture.texture=buttons[14];
				buttonFacebook.guiTexture.texture=buttons[12];
				buttonPlay.guiTexture.texture=buttons[0];
				
				infoBoxShop.guiTexture.color=new Color(0.5f,0.5f,0.5f,0.5f);
				infoBoxHelp.guiTexture.color=new Color(0.5f,0.5f,0.5f,0.5f);
				infoBoxCredits.guiTexture.color=new Color(0.5f,0.5f,0.5f,0.5f);
				infoBoxAchivs.guiTexture.color=new Color(0.5f,0.5f,0.5f,0.5f);
					
				buttonFacebook.guiTexture.color=new Color(0.5f,0.5f,0.5f,0.5f);
				buttonTwitter.guiTexture.color=new Color(0.5f,0.5f,0.5f,0.5f);
				button1.guiTexture.color=new Color(0.5f,0.5f,0.5f,0.5f);
				buttonPlay.guiTexture.color=new Color(0.5f,0.5f,0.5f,0.5f);
				button2.guiTexture.color=new Color(0.5f,0.5f,0.5f,0.5f);
				buttonMute.guiTexture.color=new Color(0.5f,0.5f,0.5f,0.5f);
				
				// While the info panel is hidden the horizontal axis walks joyX through the bottom
				// row: 1 Facebook, 2 Twitter, 3 button1, 4 play, 5 button2, 6 mute; 0 means
				// nothing is selected yet.
				if(infoBox.guiTexture.enabled==false){
					// menuJoy latches after each move and clears only when the stick comes back
					// inside plus or minus 0.1, so a held stick moves the selection one slot, not
					// one slot per frame.
					if(Input.GetAxis(buttonConfig.HAxis)>-0.1f && Input.GetAxis(buttonConfig.HAxis)<0.1f) menuJoy=false;
					if(menuJoy==false && Input.GetAxis(buttonConfig.HAxis)>0.9f && joyX<6){
						// From no selection, pushing right sets 3 and the increment below makes it
						// 4, so the first push of either direction lands on play.
						if(joyX==0) { joyX=3; }
						joyX++;
						menuJoy=true;
						menuMove();
					}
					else if(menuJoy==false && Input.GetAxis(buttonConfig.HAxis)<-0.9f && joyX>1){
						joyX--;
						menuJoy=true;
						menuMove();
					}
					else if(Input.GetAxis(buttonConfig.HAxis)<-0.9f && joyX==0){
						joyX=4;
						menuJoy=true;
						menuMove();
					}
				
					if(joyX==1){
						buttonFacebook.guiTexture.color=new Color(0.5f,0.5f,0.5f,1.0f);
					}else if(joyX==2){
						buttonTwitter.guiTexture.color=new Color(0.5f,0.5f,0.5f,1.0f);
					}else if(joyX==3){
						button1.guiTexture.color=new Color(0.5f,0.5f,0.5f,1.0f);
					}else if(joyX==4){
						// The play button is shown selected at alpha 0.6 while the other buttons
						// use 1.0.
						buttonPlay.guiTexture.color=new Color(0.5f,0.5f,0.5f,0.6f);
					}else if(joyX==5){
						button2.guiTexture.color=new Color(0.5f,0.5f,0.5f,1.0f);
					}else if(joyX==6){
						buttonMute.guiTexture.color=new Color(0.5f,0.5f,0.5f,1.0f);
					}
					
					if(Input.GetKeyDown(buttonConfig.bAction)){
						if(joyX==1){
							openFaceBookMain();
						}else if(joyX==2){
							openTwitterMain();
						}else if(joyX==3){
							// Choosing button1 opens the info panel and puts the vertical
							// selection on its first entry, so the stick can go straight down the
							// list.
							infoBox.guiTexture.enabled=true;
							menuTime=Time.time;
							menuStep=13;
							joyY=1;
							menuSwish();
						}else if(joyX==4){
							// Both play paths first call StartScript.removeGooglePlayListener,
							// then pick the route from the cutscene1 preference.
							StartScript.removeGooglePlayListener();
							
							// A stored cutscene1 value of 1 sends the menu to world select by step
							// 35; any other value, including an unset key read as 0, plays the
							// white transition of step 99, which loads the cutscene1 level.
							if(PlayerPrefs.GetInt("cutscene1")==1){
								menuStep=35;
								menuTime=Time.time;
								menuSwish();
							}else{
								// The white overlay is reset to the screen centre with unit scale
								// and a zero inset before step 99 starts fading it in.
								transitionWhite1.transform.position=new Vector3(0.5f, 0.5f, 5f);
								transitionWhite1.transform.localScale=new Vector3(1f,1f,1f);
								transitionWhite1.guiTexture.pixelInset=new Rect(0,0,0,0);
								menuStep=99;
								menuTime=Time.time;
								menuBoom();								
							}
							// The selection indexes are reset here so the next menu starts on a
							// known entry.
							joyY=2;
							joyX=1;
						}else if(joyX==5){
							menuStep=20;
							menuTime=Time.time; 
							button2.guiTexture.color=new Color(0.5f,0.5f,0.5f,0.5f);
							joyY=0;
							joyX=1;
							menuSwish();
						}else if(joyX==6){
							// The mute toggle flips the stored mute preference between 0 and 1 and
							// swaps the mute texture to match; StaticScript then mutes or restores
							// the volumes.
							if(PlayerPrefs.GetInt("mute")==0){
								buttonMute.guiTexture.texture=buttons[11];
								PlayerPrefs.SetInt("mute",1);
								StaticScript.muteVolume();
							}else{
								buttonMute.guiTexture.texture=buttons[10];
								PlayerPrefs.SetInt("mute",0);
								StaticScript.getVolumes();
							}
						}
					}
				
				}else{
					
					// With the info panel open the vertical axis moves joyY: 1 Help, 2 Credits, 3
					// Shop, 4 Achievements, using the same dead-zone latch as the horizontal row.
					if(Input.GetAxis(buttonConfig.VAxis)>-0.1f && Input.GetAxis(buttonConfig.VAxis)<0.1f) menuJoy=false;
					if(menuJoy==false){
						if(Input.GetAxis(buttonConfig.VAxis)>0.9f && joyY<6){
							joyY++;
							menuJoy=true;
							// Moving down from the last entry gives joyY 5 and plays the swish
							// sound; the checks below then close the panel on the same frame.
							if(joyY<5) menuMove();
							else menuSwish();
						}
						else if(Input.GetAxis(buttonConfig.VAxis)<-0.9f && joyY>1){
							joyY--;
							menuJoy=true;
							menuMove();
						}
					}				
					
					if(joyY==1){
						infoBoxHelp.guiTexture.color=new Color(0.5f,0.25f,0.25f,0.5f);
					}else if(joyY==2){
						infoBoxCredits.guiTexture.color=new Color(0.5f,0.25f,0.25f,0.5f);
					}else if(joyY==3){
						infoBoxShop.guiTexture.color=new Color(0.5f,0.25f,0.25f,0.5f);
					}else if(joyY==4){
						infoBoxAchivs.guiTexture.color=new Color(0.5f,0.25f,0.25f,0.5f);
					}else if(joyY==5){
						// joyY 5 has no entry to highlight, so the panel is closed by step 14 and
						// the vertical selection is cleared.
						menuTime=Time.time;
						menuStep=14;
						joyY=0;
					}
					
					// Any strong horizontal push while the panel is open also closes it, leaving
					// horizontal navigation to the bottom row again.
					if(Input.GetAxis(buttonConfig.HAxis)<-0.9f || Input.GetAxis(buttonConfig.HAxis)>0.9f){
						menuTime=Time.time;
						menuStep=14;
						joyY=0;
						menuSwish();
					}
					
					if(Input.GetKeyDown(buttonConfig.bAction)){
						if(joyY==1){
							
							// The entry order and the exit steps run opposite ways: Help 43,
							// Credits 42, Shop 41, Achievements 40; the switch at the end of the
							// 40 to 43 block maps them back to menu types.
							menuStep=43;
							menuTime=Time.time;
							menuSwish();							
						}else if(joyY==2){
							
							menuStep=42;
							menuTime=Time.time;
							menuSwish();
							
						}else if(joyY==3){
							
							menuStep=41;
							menuTime=Time.time;
							menuSwish();
						}else if(joyY==4){
							
							menuStep=40;
							menuTime=Time.time;
							menuSwish();
						}
					}
				}
				// Escape is read on key release while the cancel button is read on press; either
				// one opens the exit dialog of step 30.
				if(Input.GetKeyUp(KeyCode.Escape) || Input.GetKeyDown(buttonConfig.bCancel)) {
					menuTime=Time.time;
					menuStep=30;
					menuSwish();
				}
				
				// Touch handling has two passes per touch: any touch phase only swaps textures or
				// tints for press feedback, and only a touch in the Ended phase runs an action, so
				// releasing a finger is what activates a button.
				for(int i = 0; i<Input.touchCount; i++){
				
					// Touches use screen pixels with the origin at bottom left; at 480 px high the
					// bottom-corner buttons take any touch below y 130 that is inside their x
					// range.
					if(Input.GetTouch(i).position.x<button1.guiTexture.pixelInset.x + button1.guiTexture.pixelInset.width){
						if(Input.GetTouch(i).position.y<Screen.height*130/480){
							button1.guiTexture.texture=buttons[3];
						}
					}
					
					if(Input.GetTouch(i).position.x>button2.guiTexture.pixelInset.x){
						if(Input.GetTouch(i).position.y<Screen.height*130/480){
							button2.guiTexture.texture=buttons[9];
						}
					}
					
					if(Input.GetTouch(i).position.x>buttonFacebook.guiTexture.pixelInset.x){
						if(Input.GetTouch(i).position.x<buttonFacebook.guiTexture.pixelInset.x + buttonFacebook.guiTexture.pixelInset.width){				
							if(Input.GetTouch(i).position.y>Screen.height*41/48){				
								buttonFacebook.guiTexture.texture=buttons[13];
							}						
						}
					}
					
					if(Input.GetTouch(i).position.x>buttonTwitter.guiTexture.pixelInset.x){
						if(Input.GetTouch(i).position.x<buttonTwitter.guiTexture.pixelInset.x + buttonTwitter.guiTexture.pixelInset.width){				
							if(Input.GetTouch(i).position.y>Screen.height*41/48){				
								buttonTwitter.guiTexture.texture=buttons[15];
							}						
						}
					}
					
					// The play button area is fixed to x between 26/80 and 54/80 of the width and
					// y below 14/48 of the height; at 800x480 that is x 260 to 540 and y under
					// 140.
					if(Input.GetTouch(i).position.x>Screen.width*26/80){
						if(Input.GetTouch(i).position.x<Screen.width*54/80){
							if(Input.GetTouch(i).position.y<Screen.height*14/48){
								buttonPlay.guiTexture.texture=buttons[1];
							}
						}
					}
											
					// The panel entries are horizontal bands in the left 25/80 of the screen; at
					// 480 px high Achievements is y 150 to 200, Shop 210 to 270, Credits 280 to
					// 330 and Help 330 to 400, and a touch at exactly 330 is in neither.
					if(infoBox.guiTexture.enabled==true){
						
						if(Input.GetTouch(i).position.x<Screen.width*25/80){				
							if(Input.GetTouch(i).position.y>Screen.height*15/48){				
								if(Input.GetTouch(i).position.y<Screen.height*20/48){
									infoBoxAchivs.guiTexture.color=new Color(0.5f,0.25f,0.25f,0.5f);
								}						
							}
							
							if(Input.GetTouch(i).position.y>Screen.height*21/48){				
								if(Input.GetTouch(i).position.y<Screen.height*27/48){
									infoBoxShop.guiTexture.color=new Color(0.5f,0.25f,0.25f,0.5f);
								}						
							}
							
							if(Input.GetTouch(i).position.y>Screen.height*28/48){				
								if(Input.GetTouch(i).position.y<Screen.height*33/48){
									infoBoxCredits.guiTexture.color=new Color(0.5f,0.25f,0.25f,0.5f);
								}						
							}
							
							if(Input.GetTouch(i).position.y>Screen.height*33/48){				
								if(Input.GetTouch(i).position.y<Screen.height*40/48){
									infoBoxHelp.guiTexture.color=new Color(0.5f,0.25f,0.25f,0.5f);
								}						
							}						
						}
					}
				
					if(Input.GetTouch(i).phase==TouchPhase.Ended){
						if(Input.GetTouch(i).position.x<button1.guiTexture.pixelInset.x + button1.guiTexture.pixelInset.width){
							if(Input.GetTouch(i).position.y<Screen.height*130/480){
								// Tapping button1 toggles the panel: it opens from hidden and
								// closes when already shown.
								if(infoBox.guiTexture.enabled==false){
									infoBox.guiTexture.enabled=true;
									menuTime=Time.time;
									menuStep=13;
									menuSwish();
								}else{
									menuTime=Time.time;
									menuStep=14;	
									menuSwish();
								}
							}
						}
							
						
						if(Input.GetTouch(i).position.x>button2.guiTexture.pixelInset.x){
							if(Input.GetTouch(i).position.y<Screen.height*130/480){
								menuStep=20;
								menuTime=Time.time;
								menuSwish();
							}
						}
						
						if(Input.GetTouch(i).position.x>Screen.width*26/80){
							if(Input.GetTouch(i).position.x<Screen.width*54/80){
								if(Input.GetTouch(i).position.y<Screen.height*14/48){
										StartScript.removeGooglePlayListener();
									
										if(PlayerPrefs.GetInt("cutscene1")==1){
											menuStep=35;
											menuTime=Time.time;
											menuSwish();
										}else{
											transitionWhite1.transform.position=new Vector3(0.5f, 0.5f, 5f);
											transitionWhite1.transform.localScale=new Vector3(1f,1f,1f);
											transitionWhite1.guiTexture.pixelInset=new Rect(0,0,0,0);
											menuStep=99;
											menuTime=Time.time;
											menuBoom();
										}
								}
							}
						}
						
						if(Input.GetTouch(i).position.x>buttonFacebook.guiTexture.pixelInset.x){
							if(Input.GetTouch(i).position.x<buttonFacebook.guiTexture.pixelInset.x + buttonFacebook.guiTexture.pixelInset.width){				
								if(Input.GetTouch(i).position.y>Screen.height*41/48){				
									openFaceBookMain();
								}						
							}
						}
						
						if(Input.GetTouch(i).position.x>buttonTwitter.guiTexture.pixelInset.x){
							if(Input.GetTouch(i).position.x<buttonTwitter.guiTexture.pixelInset.x + buttonTwitter.guiTexture.pixelInset.width){				
								if(Input.GetTouch(i).position.y>Screen.height*41/48){				
									openTwitterMain();
								}						
							}
						}
						
						// The mute area is compared straight against the mute inset's x and y, so
						// any release up and to the right of that corner counts.
						if(Input.GetTouch(i).position.x>buttonMute.guiTexture.pixelInset.x){
							if(Input.GetTouch(i).position.y>buttonMute.guiTexture.pixelInset.y){					
								if(PlayerPrefs.GetInt("mute")==0){
									buttonMute.guiTexture.texture=buttons[11];
									PlayerPrefs.SetInt("mute",1);
									StaticScript.muteVolume();
								}else{
									buttonMute.guiTexture.texture=buttons[10];
									PlayerPrefs.SetInt("mute",0);
									StaticScript.getVolumes();
								}						
							}
						}
						
						// These release bands match the highlight bands above and start the same
						// exit steps as the controller path.
						if(infoBox.guiTexture.enabled==true){
							if(Input.GetTouch(i).position.x<Screen.width*25/80){				
								if(Input.GetTouch(i).position.y>Screen.height*15/48){				
									if(Input.GetTouch(i).position.y<Screen.height*20/48){
										menuStep=40;
										menuTime=Time.time;	
										menuSwish();
									}						
								}
								
								if(Input.GetTouch(i).position.y>Screen.height*21/48){				
									if(Input.GetTouch(i).position.y<Screen.height*27/48){
										menuStep=41;
										menuTime=Time.time;	
										menuSwish();
									}						
								}
								
								if(Input.GetTouch(i).position.y>Screen.height*28/48){				
									if(Input.GetTouch(i).position.y<Screen.height*33/48){
										menuStep=42;
										menuTime=Time.time;
										menuSwish();
									}						
								}
								
								if(Input.GetTouch(i).position.y>Screen.height*33/48){				
									if(Input.GetTouch(i).position.y<Screen.height*40/48){
										menuStep=43;
										menuTime=Time.time;	
										menuSwish();
									}						
								}						
							}
						
						}
					}
				}
			}
			// Slides the info panel in from x of -35/48 of the screen height to -6/80 of the
			// width; at 800x480 that is -350 to -60 over 0.2 s.
			if(menuStep==13){
				timer=(Time.time-menuTime)*5;
				infoBox.guiTexture.pixelInset=new Rect(Mathf.Lerp(-Screen.height*35/48, 
						-Screen.width*6/80, timer), //position (x)
						(Screen.height*95/480), //position (y)
						infoBox.guiTexture.pixelInset.width,infoBox.guiTexture.pixelInset.height); //size
				// The four entry textures copy the panel's inset each frame so they move as one
				// with it.
				infoBoxShop.guiTexture.pixelInset=infoBox.guiTexture.pixelInset;
				infoBoxHelp.guiTexture.pixelInset=infoBox.guiTexture.pixelInset;
				infoBoxCredits.guiTexture.pixelInset=infoBox.guiTexture.pixelInset;
				infoBoxAchivs.guiTexture.pixelInset=infoBox.guiTexture.pixelInset;
				// menuTime is not reset on return to 12; the idle step does not read it.
				if(timer>1.0f){
					menuStep=12;
				}
			}
			
			// Reverse of step 13, sliding the panel back out.
			if(menuStep==14){
				timer=(Time.time-menuTime)*5;
				infoBox.guiTexture.pixelInset=new Rect(Mathf.Lerp( -Screen.width*6/80, 
						-Screen.height*35/48, timer), //position (x)
						(Screen.height*95/480), //position (y)
						infoBox.guiTexture.pixelInset.width,infoBox.guiTexture.pixelInset.height); //size
				infoBoxShop.guiTexture.pixelInset=infoBox.guiTexture.pixelInset;
				infoBoxHelp.guiTexture.pixelInset=infoBox.guiTexture.pixelInset;
				infoBoxCredits.guiTexture.pixelInset=infoBox.guiTexture.pixelInset;
				infoBoxAchivs.guiTexture.pixelInset=infoBox.guiTexture.pixelInset;
				
				if(timer>1.0f){
					menuStep=12;
					// The panel is disabled only once it is off screen, and step 12 checks that
					// flag to choose between row and list navigation.
					infoBox.guiTexture.enabled=false;
				}				
			}
			
			// Exit animation toward the settings menu: the side buttons slide out, the play button
			// grows to 1.7 times and drops below the screen, and the info panel leaves too if it
			// is open.
			if(menuStep==20){
				timer=(Time.time-menuTime)*5;
				
				button1.guiTexture.pixelInset=new Rect(Mathf.Lerp(0, -button1.guiTexture.pixelInset.width,timer), 0.0f, button1.guiTexture.pixelInset.width,button1.guiTexture.pixelInset.height);
				button2.guiTexture.pixelInset=new Rect(Mathf.Lerp(Screen.width-button2.guiTexture.pixelInset.width, Screen.width,timer), 0.0f, button2.guiTexture.pixelInset.width,button2.guiTexture.pixelInset.height);
				buttonTwitter.guiTexture.pixelInset=new Rect(Mathf.Lerp(Screen.width*12/80, -buttonTwitter.guiTexture.pixelInset.width,	timer-0.3f), Screen.height*403/480, buttonTwitter.guiTexture.pixelInset.width,buttonTwitter.guiTexture.pixelInset.height);
				buttonFacebook.guiTexture.pixelInset=new Rect(Mathf.Lerp(Screen.width*15/800, -buttonFacebook.guiTexture.pixelInset.width*2, 	timer), Screen.height*403/480, buttonFacebook.guiTexture.pixelInset.width,buttonFacebook.guiTexture.pixelInset.height);	
				
				buttonMute.guiTexture.pixelInset=new Rect(Mathf.Lerp(Screen.width*660/800, Screen.width, timer), Screen.height*380/480, buttonMute.guiTexture.pixelInset.width,buttonMute.guiTexture.pixelInset.height);
				float buttonScale=1.7f;
				float buttonPlayWidth=Mathf.Lerp((Screen.width*45/80), (Screen.width*45/80)*buttonScale, timer);
				float buttonPlayHeight=Mathf.Lerp((Screen.height*25/48), (Screen.height*25/48)*buttonScale, timer);
				buttonPlay.guiTexture.pixelInset=new Rect(-buttonPlayWidth/2, 	//position (x)
					Mathf.Lerp(-Screen.height*7/48, -buttonPlayHeight, timer), 	//position (y)
					buttonPlayWidth, buttonPlayHeight); 	//size
									
				if(infoBox.guiTexture.enabled==true){
					infoBox.guiTexture.pixelInset=new Rect(Mathf.Lerp( -Screen.width*6/80, -Screen.height*35/48, timer), //position (x)
							(Screen.height*95/480), //position (y)
							infoBox.guiTexture.pixelInset.width,infoBox.guiTexture.pixelInset.height); //size
					infoBoxShop.guiTexture.pixelInset=infoBox.guiTexture.pixelInset;
					infoBoxHelp.guiTexture.pixelInset=infoBox.guiTexture.pixelInset;
					infoBoxCredits.guiTexture.pixelInset=infoBox.guiTexture.pixelInset;
					infoBoxAchivs.guiTexture.pixelInset=infoBox.guiTexture.pixelInset;

				}		
				// The background fades up to alpha 0.5, starting 0.06 s after the slide-out.
				menuBG.guiTexture.color=Color.Lerp(new Color(0.5f,0.5f,0.5f,0.0f), new Color(0.5f,0.5f,0.5f,0.5f), timer-0.3f);
				// The label is placed along the top and given its texture only while fully
				// transparent, so a label that is already showing is left alone.
				if(label.guiTexture.color.a==0){
					label.guiTexture.pixelInset=new Rect(0, Screen.height*38/48, Screen.width, Screen.height*10/48);
					label.guiTexture.texture=buttons[25];

				}
				// A timer of 1.4 is 0.28 s; at that point menuType changes and step 0 is the
				// starting step for the next menu.
				if(timer>1.4f){
					menuSwish();	
					menuType=	"settings";
					menuStep=0;
					menuTime=Time.time;
					infoBox.guiTexture.enabled=false;
					buttonPlay.guiTexture.texture=buttons[0];
				}
			}
			
			// Opens the exit dialog by growing its box and its yes and no textures from nothing
			// while a black tint fades to alpha 0.4.
			if(menuStep==30){ //exit
				timer=(Time.time-menuTime)*5;			
			
				// The x formula keeps the square centred on half the screen width: at 800 px, the
				// final newWidth is 350 and x is 225 + (175 - 175) = 225, so the centre is at 400.
				float newWidth=Mathf.Lerp(0, Screen.width*35/80, timer);
				exitBox.guiTexture.pixelInset=new Rect(Screen.width*225/800 + (Screen.width*175/800 - newWidth/2), 	//position (x)
														0.0f, 	//position (y)
														newWidth, newWidth); 	//size
				exitYes.guiTexture.pixelInset=new Rect(Screen.width*225/800 + (Screen.width*175/800 - newWidth/2), 	//position (x)
														0.0f, 	//position (y)
														newWidth, newWidth); 	//size
				exitNo.guiTexture.pixelInset=new Rect(Screen.width*225/800 + (Screen.width*175/800 - newWidth/2), 	//position (x)
														0.0f, 	//position (y)
														newWidth, newWidth); 	//size
				
				// The tint covers the whole screen behind the dialog.
				exitTint.guiTexture.pixelInset=new Rect(0, 	//position (x)
														0.0f, 	//position (y)
														Screen.width, Screen.height); 	//size
				exitTint.guiTexture.color=Color.Lerp(new Color(0,0,0,0), new Color(0,0,0,0.4f), timer);								
				if(timer>1.0f){					
					menuStep=31;
					menuTime=Time.time;
				}
			}
			
			// Exit dialog waiting for input: cancel or Escape closes it by step 33, and the action
			// button confirms exit at once, as the controller has no way to move between yes and
			// no.
			if(menuStep==31){
				int count=0;
				
				exitYes.guiTexture.color=new Color(0.5f,0.5f,0.5f,0.5f);
				exitNo.guiTexture.color=new Color(0.5f,0.5f,0.5f,0.5f);	
				
				// Escape uses key release here as in step 12, so the release that opened the
				// dialog was consumed on an earlier frame and cannot close it.
				if(Input.GetKeyUp(KeyCode.Escape) || Input.GetKeyDown(buttonConfig.bCancel)){
					menuTime=Time.time;	
					menuStep=33;
					menuSwish();
				}else if(Input.GetKeyDown(buttonConfig.bAction)){
						// loadingGUI is destroyed before the quit animation of step 32 starts.
						Destroy(loadingGUI);
					
						menuStep=32;
						menuTime=Time.time;
				}
				// Yes is x 26/80 to 36/80 and no is x 44/80 to 54/80 of the width, both y 16/48 to
				// 25/48 of the height; at 800x480 that is yes 260 to 360 and no 440 to 540, with y
				// 160 to 250.
				while(count<Input.touchCount){
						if(Input.GetTouch(count).position.y<Screen.height*25/48){
							if(Input.GetTouch(count).position.y>Screen.height*16/48){
								if(Input.GetTouch(count).position.x<Screen.width*36/80){
									if(Input.GetTouch(count).position.x>Screen.width*26/80){
										exitYes.guiTexture.color=new Color(0.5f,0.25f,0.25f,0.5f);
									}
								}
							}
						}
						
						if(Input.GetTouch(count).position.y<Screen.height*25/48){
							if(Input.GetTouch(count).position.y>Screen.height*16/48){
								if(Input.GetTouch(count).position.x<Screen.width*54/80){
									if(Input.GetTouch(count).position.x>Screen.width*44/80){
										exitNo.guiTexture.color=new Color(0.5f,0.25f,0.25f,0.5f);
									}
								}
							}
						}
						
						
						// As on the main screen, only a released touch confirms or cancels; the
						// checks above only tint the pressed choice.
						if(Input.GetTouch(count).phase==TouchPhase.Ended){
							if(Input.GetTouch(count).position.y<Screen.height*25/48){
								if(Input.GetTouch(count).position.y>Screen.height*16/48){
									if(Input.GetTouch(count).position.x<Screen.width*36/80){
										if(Input.GetTouch(count).position.x>Screen.width*26/80){
											Destroy(loadingGUI);
											
											menuStep=32;
											menuTime=Time.time;
										}
									}
								}
							}
							
							if(Input.GetTouch(count).position.y<Screen.height*25/48){
								if(Input.GetTouch(count).position.y>Screen.height*16/48){
									if(Input.GetTouch(count).position.x<Screen.width*54/80){
										if(Input.GetTouch(count).position.x>Screen.width*44/80){
											menuStep=33;
											menuTime=Time.time;
											menuSwish();
										}
									}
								}
							}
						}
						count++;
				}
			
			}
			if(menuStep==32){
						// This step uses raw seconds, not timer, so the music fades to silence
						// over one second.
						gameMusic.volume=Mathf.Lerp(StaticScript.musicVol,0.0f,(Time.time-menuTime));
				
				// The application quits once kurtyna, now called with true, reports that its
				// animation is done.
				if(kurtyna(true,(Time.time-menuTime))){
					Application.Quit();
				}
				
			}
			
			// Reverse of step 30: the dialog shrinks to nothing, the tint fades out and control
			// returns to the idle step.
			if(menuStep==33){
				timer=(Time.time-menuTime)*5;			
			
				float newWidth=Mathf.Lerp(Screen.width*35/80, 0, timer);
				exitBox.guiTexture.pixelInset=new Rect(Screen.width*225/800 + (Screen.width*175/800 - newWidth/2), 	//position (x)
														0.0f, 	//position (y)
														newWidth, newWidth); 	//size
				exitYes.guiTexture.pixelInset=new Rect(Screen.width*225/800 + (Screen.width*175/800 - newWidth/2), 	//position (x)
														0.0f, 	//position (y)
														newWidth, newWidth); 	//size
				exitNo.guiTexture.pixelInset=new Rect(Screen.width*225/800 + (Screen.width*175/800 - newWidth/2), 	//position (x)
														0.0f, 	//position (y)
														newWidth, newWidth); 	//size
				
				exitTint.guiTexture.pixelInset=new Rect(0, 	//position (x)
														0.0f, 	//position (y)
														Screen.width, Screen.height); 	//size
				exitTint.guiTexture.color=Color.Lerp(new Color(0,0,0,0.4f), new Color(0,0,0,0.0f), timer);								
				
				if(timer>1.0f){					
					menuStep=12;
					menuTime=Time.time;
				}
			}
			
			
			// Exit animation toward world select: only button2, mute and the play button move,
			// with the info panel if open, and the background fades in as in step 20.
			if(menuStep==35){
				timer=(Time.time-menuTime)*5;
				
				
				button2.guiTexture.pixelInset=new Rect(Mathf.Lerp(Screen.width-button2.guiTexture.pixelInset.width, Screen.width,timer), 0.0f, button2.guiTexture.pixelInset.width,button2.guiTexture.pixelInset.height);
				buttonMute.guiTexture.pixelInset=new Rect(Mathf.Lerp(Screen.width*660/800, Screen.width,timer), Screen.height*380/480, buttonMute.guiTexture.pixelInset.width,buttonMute.guiTexture.pixelInset.height);
				
				float buttonScale=1.7f;
				float buttonPlayWidth=Mathf.Lerp((Screen.width*45/80), (Screen.width*45/80)*buttonScale, timer);
				float buttonPlayHeight=Mathf.Lerp((Screen.height*25/48), (Screen.height*25/48)*buttonScale, timer);
				buttonPlay.guiTexture.pixelInset=new Rect(-buttonPlayWidth/2, 	//position (x)
					Mathf.Lerp(-Screen.height*7/48, -buttonPlayHeight, timer), 	//position (y)
					buttonPlayWidth, buttonPlayHeight); 	//size
									
				if(infoBox.guiTexture.enabled==true){
					infoBox.guiTexture.pixelInset=new Rect(Mathf.Lerp( -Screen.width*6/80, -Screen.height*35/48, timer), //position (x)
							(Screen.height*95/480), //position (y)
							infoBox.guiTexture.pixelInset.width,infoBox.guiTexture.pixelInset.height); //size
					infoBoxShop.guiTexture.pixelInset=infoBox.guiTexture.pixelInset;
					infoBoxHelp.guiTexture.pixelInset=infoBox.guiTexture.pixelInset;
					infoBoxCredits.guiTexture.pixelInset=infoBox.guiTexture.pixelInset;
					infoBoxAchivs.guiTexture.pixelInset=infoBox.guiTexture.pixelInset;

				}
				menuBG.guiTexture.color=Color.Lerp(new Color(0.5f,0.5f,0.5f,0.0f), new Color(0.5f,0.5f,0.5f,0.5f), timer-0.3f);
				// After 0.28 s menuType becomes worldSelect; unlike step 20 this step plays no
				// swish at the switch.
				if(timer>1.4f){
						menuType=	"worldSelect";
						menuStep=0;
						menuTime=Time.time;
						infoBox.guiTexture.enabled=false;
						buttonPlay.guiTexture.texture=buttons[0];						
				}
			}
			
			// Shared exit animation for the four panel entries; menuStep keeps the chosen entry
			// until the switch below reads it.
			if(menuStep==40 || menuStep==41 || menuStep==42 || menuStep==43){
				timer=(Time.time-menuTime)*5;
				
				button1.guiTexture.pixelInset=new Rect(Mathf.Lerp(0, -button1.guiTexture.pixelInset.width,timer), 0.0f, button1.guiTexture.pixelInset.width,button1.guiTexture.pixelInset.height);
				button2.guiTexture.pixelInset=new Rect(Mathf.Lerp(Screen.width-button2.guiTexture.pixelInset.width, Screen.width,timer), 0.0f, button2.guiTexture.pixelInset.width,button2.guiTexture.pixelInset.height);
				buttonTwitter.guiTexture.pixelInset=new Rect(Mathf.Lerp(Screen.width*12/80, -buttonTwitter.guiTexture.pixelInset.width,	timer-0.3f), Screen.height*403/480, buttonTwitter.guiTexture.pixelInset.width,buttonTwitter.guiTexture.pixelInset.height);
				buttonFacebook.guiTexture.pixelInset=new Rect(Mathf.Lerp(Screen.width*15/800, -buttonFacebook.guiTexture.pixelInset.width*2, 	timer), Screen.height*403/480, buttonFacebook.guiTexture.pixelInset.width,buttonFacebook.guiTexture.pixelInset.height);	
				
				buttonMute.guiTexture.pixelInset=new Rect(Mathf.Lerp(Screen.width*660/800, Screen.width, timer), Screen.height*380/480, buttonMute.guiTexture.pixelInset.width,buttonMute.guiTexture.pixelInset.height);
				
				float buttonScale=1.7f;
				float buttonPlayWidth=Mathf.Lerp((Screen.width*45/80), (Screen.width*45/80)*buttonScale, timer);
				float buttonPlayHeight=Mathf.Lerp((Screen.height*25/48), (Screen.height*25/48)*buttonScale, timer);
				buttonPlay.guiTexture.pixelInset=new Rect(-buttonPlayWidth/2, 	//position (x)
					Mathf.Lerp(-Screen.height*7/48, -buttonPlayHeight, timer), 	//position (y)
					buttonPlayWidth, buttonPlayHeight); 	//size
									
				if(infoBox.guiTexture.enabled==true){
					infoBox.guiTexture.pixelInset=new Rect(Mathf.Lerp( -Screen.width*6/80, -Screen.height*35/48, timer), //position (x)
							(Screen.height*95/480), //position (y)
							infoBox.guiTexture.pixelInset.width,infoBox.guiTexture.pixelInset.height); //size
					infoBoxShop.guiTexture.pixelInset=infoBox.guiTexture.pixelInset;
					infoBoxHelp.guiTexture.pixelInset=infoBox.guiTexture.pixelInset;
					infoBoxCredits.guiTexture.pixelInset=infoBox.guiTexture.pixelInset;
					infoBoxAchivs.guiTexture.pixelInset=infoBox.guiTexture.pixelInset;

				}
						
				menuBG.guiTexture.color=Color.Lerp(new Color(0.5f,0.5f,0.5f,0.0f), new Color(0.5f,0.5f,0.5f,0.5f), timer-0.3f);
				if(label.guiTexture.color.a==0){
					label.guiTexture.pixelInset=new Rect(0, Screen.height*38/48, Screen.width, Screen.height*10/48);
					label.guiTexture.texture=buttons[25];

				}
				// The Google Play listener is removed before any of these menus opens.
				if(timer>1.4f){
					StartScript.removeGooglePlayListener();
					switch (menuStep) {
					case 40:
						menuType=	"achievements";
						break;
					case 41:
						menuType=	"shop";
						break;
					case 42:
						menuType=	"credits";
						// Only the credits and help targets play the swish sound at the switch.
						menuSwish();
						break;
					case 43:
						menuType=	"help";
						menuSwish();
						break;
					}
						// Every entry restarts at step 0 of its new menuType, and the panel is
						// hidden for when the main screen is shown again.
						menuStep=0;
						menuTime=Time.time;
						infoBox.guiTexture.enabled=false;
				}
			}
			
			// White transition into the first cutscene, entered only when the cutscene1 preference
			// is not 1.
			if(menuStep==99){
				// Multiplying by 20 makes the overlay reach alpha 0.5 after 0.05 s.
				timer=(Time.time-menuTime)*20;
				transitionWhite1.guiTexture.color=Color.Lerp(new Color(1,1,1,0), new Color(1,1,1,0.5f),timer);
				// Music is forced to zero every frame so nothing resets it during the transition.
				gameMusic.volume = 0;
		
				// A timer past 20 is one second after the step began, which gives the white
				// overlay time to show before the level loads.
				if(timer>20.0f){	
					Application.LoadLevel("cutscene1");
				}				
			}
	}
}
