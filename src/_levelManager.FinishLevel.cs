/*
 * Runs the end-of-level sequence as a step machine keyed on finishSceneStep. Each call does the
 * work for the current step, and when that step's condition or delay is met it advances the step
 * and stamps finishSceneTimer with Time.timeSinceLevelLoad, so the next step measures its delays
 * from that moment. Step 0 freezes the player and hides the HUD, step 1 fades in a black tint
 * while lowering music, and steps 2–3 pick and reveal coin icons with sounds spaced 0.3 s apart.
 * Step 4 counts the level time up against recordTime, step 5 awards the stopwatch coin, and step 6
 * starts a screenshot coroutine. Step 7 builds the post-level screen, sets postScreen and returns
 * the step to 0, while tempCoin links the steps to the coin-layout switch that repositions coins
 * on every call.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class _levelManager : MonoBehaviour
{
	/// <summary>
	/// The step blocks are sequential ifs, not else-ifs, so a block that advances finishSceneStep
	/// lets the following block run in the same call: step 0 sets 1 and the first tint increment
	/// happens at once, and step 6 runs right after step 5 sets it.
	/// </summary>
	void finishLevel()
	{
		// One-shot setup; it cannot repeat because it ends by setting the step to 1.
		if (finishSceneStep == 0)
		{
			// Finishing at or under the limit pre-colours coin4; step 5 later reads this alpha to
			// choose between the coin and thud sounds.
			if (levelTime <= recordTime)
			{
				coin4GUI.guiTexture.color = alphaColorGold;
			}
			
			// GetInt returns 0 for a missing key, so the first finished level stores 1.
			PlayerPrefs.SetInt("levelsFinished", PlayerPrefs.GetInt("levelsFinished") + 1);
			
		// DAT TO ALL SPECIAL ORANGO BLOCKS - AUTOREMOVE
			GameObject[] orangeBlockArray = GameObject.FindGameObjectsWithTag("destroy");
			// Every object tagged "destroy" is removed before the tint covers the scene.
			foreach(GameObject orangeBlock in orangeBlockArray)	Destroy(orangeBlock);
			
			// At most one glow is destroyed: the long variant is searched for only when the short
			// one is absent.
			GameObject immunityGlowObj = GameObject.Find("immunityGlow(Clone)");
			if (immunityGlowObj != null){	Destroy(immunityGlowObj);}
			else
			{
				immunityGlowObj = GameObject.Find("immunityGlowLong(Clone)");
				if (immunityGlowObj != null){	Destroy(immunityGlowObj);}
			}
					
			StaticScript.kurtynaActive = true;
			
			coin1GUI.guiTexture.enabled = false;
			coin2GUI.guiTexture.enabled = false;
			coin3GUI.guiTexture.enabled = false;
			
			// The extra-jump icon is hidden by shrinking it to 1×1 pixel at (-100, -100) instead
			// of disabling it.
			extraJumpGUI.guiTexture.pixelInset = new Rect(-100, -100, 1, 1);
			
			keyBlueGUI.guiTexture.enabled = false;
			KeyGreenGUI.guiTexture.enabled = false;
			keyRedGUI.guiTexture.enabled = false;
			
			magnetGUI.guiTexture.enabled = false;
			
			levelTimerGUI.guiText.enabled = false;
			pauseButton.guiTexture.enabled = false;
			levelTimerGUISetne.guiText.enabled = false;
			
			levelTimerGUISetne.GetComponent<guiTextShadow>().updateShadow(4, 0, null);
			
			pad.guiTexture.enabled = false;
			bulletBarCh.guiTexture.enabled = false;
			bulletBarChShadow.guiTexture.enabled = false;
			bulletBarPu.guiTexture.enabled = false;
			bulletBarPuShadow.guiTexture.enabled = false;
			
			levelTimerGUI.guiText.anchor = TextAnchor.UpperLeft;
			levelTimerGUI.GetComponent<guiTextShadow>().updateShadow(5, 0, null);
			
			// The player is frozen in place: movement revoked, gravity and velocity zeroed and
			// collisions turned off, so nothing in the level can affect it during the sequence.
			playerScript.grantMovingPermission(false);
			playerScript.rainbowOff();
			
			player.rigidbody2D.gravityScale = 0;
			player.rigidbody2D.velocity = Vector2.zero;
			player.collider2D.enabled = false;
			
			player.GetComponent<Animator>().SetBool("finish", true);
			
			// SendMessage with default options logs an error if nothing on the main camera handles
			// "finishLevel".
			Camera.main.SendMessage("finishLevel");
			
			// Base icon size for every layout below; a 887-pixel-wide screen gives iconScale 100.
			iconScale = Screen.width/8.87f;
			
			finishSceneStep = 1;
			finishSceneTimer = Time.timeSinceLevelLoad;
		}
		
		// Keeps the tint centred on the camera through steps 0–5, including the call where step 0
		// has just set 1.
		if (finishSceneStep <= 5){	blackTint.transform.position = Camera.main.transform.position;}
		
	// TINTING
		if (finishSceneStep == 1)
		{
			// The tint's scale is recomputed each call from the camera's orthographic size and
			// aspect, so it follows zoom changes during the fade.
			blackTint.transform.localScale = new Vector2(
							(Camera.main.orthographicSize/2.39f) * ((Camera.main.aspect/1.66666f)),
							 Camera.main.orthographicSize/2.39f);
			
			if (blackTint.GetComponent<SpriteRenderer>().color.a <= 1)
			{	
				// Starting from alpha 0, 0.03 per call reaches 1 after 34 calls (1.02); music is
				// lerped from musicVol to half of it by that alpha, and Lerp clamps any overshoot.
				blackTint.GetComponent<SpriteRenderer>().color += new Color(0, 0, 0, 0.03f);
				gameMusic.volume = Mathf.Lerp(StaticScript.musicVol, StaticScript.musicVol/2, blackTint.GetComponent<SpriteRenderer>().color.a);
			}
			
			// A separate test rather than an else, so the call that pushes alpha past 1 also shows
			// "level complete" and moves to step 2.
			if (blackTint.GetComponent<SpriteRenderer>().color.a >= 1)
			{ 
				levelComplete.guiText.enabled = true;
				levelComplete.GetComponent<guiTextShadow>().updateShadow(6, 0, null);
				finishSceneStep = 2;
				finishSceneTimer = Time.timeSinceLevelLoad;
			}
		}
		
	// DARKENING COINS (WHICH HASN'T BEEN COLLECTED ON LEVEL)
		if (finishSceneStep == 2 && StaticScript.checkWorld())
		{
			// Each true levelsState entry gives that coin its "Old" colour; the first two also set
			// coinSilver1/coinSilver2, which decide how many coins steps 3 and 5 lay out.
			if (StaticScript.levelsState[0])
			{
				coin1GUI.guiTexture.color = alphaColorSilverOld;
				coinSilver1 = true;
			}
			
			if (StaticScript.levelsState[1])
			{
				coin2GUI.guiTexture.color = alphaColorSilverOld;
				coinSilver2 = true;
			}
	
			if (StaticScript.levelsState[2])
			{
				coin3GUI.guiTexture.color = alphaColorGoldOld;
			}
			
			if (StaticScript.levelsState[3])
			{
				coin4GUI.guiTexture.color = alphaColorGoldOld;
			}
			
			finishSceneStep = 3;
			finishSceneTimer = Time.timeSinceLevelLoad;
		}
		
		if (finishSceneStep == 3)
		{
			// First reveal: it fires only while tempCoin is 9, a value the layout switch ignores,
			// 0.3 s after step 3 began. Setting 0 shows coin3 alone, and an alpha above 0.4 plays
			// the coin sound instead of the thud.
			if (Time.timeSinceLevelLoad - finishSceneTimer > 0.3f && tempCoin == 9)
			{
				tempCoin = 0;
				
				if (coin3GUI.guiTexture.color.a > 0.4f){ menuCoin(true);}				
				else{					menuThud(true);}
				finishSceneTimer = Time.timeSinceLevelLoad;
			}				
			else
			{
				if (Time.timeSinceLevelLoad - finishSceneTimer > 0.3f)
				{				
					// Second reveal, 0.3 s later: with at least one silver flag, tempCoin 1 shows
					// that silver coin beside coin3, and coin1 wins when both are flagged.
					if (coinSilver1 || coinSilver2)
					{
						if (tempCoin == 0)
						{
							tempCoin = 1;
							
							if (coinSilver1)
							{
								if (coin1GUI.guiTexture.color.a > 0.4f) { menuCoin(true);}
								else { menuThud(true);}
							}
							else
							{
								if (coin2GUI.guiTexture.color.a > 0.4f) { menuCoin(true);}
								else { menuThud(true);}
							}
						
							
							finishSceneTimer = Time.timeSinceLevelLoad;
						}
					}
				}
			}
			
			// Third reveal only when both silver flags are set. Trace with both flags: 9→0, 0.3 s
			// later 0→1, 0.3 s later 1→2, then 0.3 s of silence before step 4. With neither flag,
			// step 4 comes 0.3 s after the first reveal.
			if (Time.timeSinceLevelLoad - finishSceneTimer > 0.3f && coinSilver1 && coinSilver2 && tempCoin == 1)
			{
				tempCoin = 2;
				
				if (coinSilver1)
				{
					if (coin2GUI.guiTexture.color.a > 0.4f){menuCoin(true);}
					else{ menuThud(true);}
				}
				else
				{
					if (coin1GUI.guiTexture.color.a > 0.4f) { menuCoin(true);}
					else { menuThud(true);}
				}
				
				finishSceneTimer = Time.timeSinceLevelLoad;
			}		
			else
			{
				// This else also runs while earlier reveals are pending, but it is reached with
				// over 0.3 s elapsed only once no reveal fired this call, because each reveal
				// resets the timer.
				if (Time.timeSinceLevelLoad - finishSceneTimer > 0.3f)
				{
					finishSceneStep = 4;
					finishSceneTimer = Time.timeSinceLevelLoad;
				}
			}
		}
		
		if (finishSceneStep == 4)
		{
			// The limit label appears 0.3 s into step 4 and is guarded by its own enabled flag.
			// The timer is not reset here, so the 0.6 s wait below counts from the start of step
			// 4.
			if (Time.timeSinceLevelLoad - finishSceneTimer > 0.3 && levelTimeLabel.guiText.enabled == false)
			{
				menuThud(false);
				
				levelTimeLabel.transform.position = new Vector3(0.53f, 0.58f, 1);
		// FONTSIZE
				levelTimeLabel.guiText.fontSize = Screen.width/13;
		// TIME
				levelTimeLabel.guiText.text = "Limit: <color=yellow>" + (int)recordTime + ":" + ((int)((recordTime%1)*100)).ToString("00") + "</color>";
				levelTimeLabel.guiText.enabled = true;
				levelTimeLabel.GetComponent<guiTextShadow>().updateShadow(3, 0, "Limit: " + (int)recordTime + ":" + ((int)((recordTime%1)*100)).ToString("00"));
			}
			else
			{
				if (Time.timeSinceLevelLoad - finishSceneTimer > 0.6f && tempTime < levelTime)
				{
					if (levelTimerGUI.guiText.enabled == false)
					{
						// The looping count sound is named "timeCounterSound" so it can be found
						// and destroyed when counting ends.
						mySound.playClip(mySound.menuCount, 
						transform, StaticScript.soundVol, 1.5f, true, "timeCounterSound");

						levelTimerGUI.transform.position = new Vector3(0.53f, 0.42f, 1);
				// FONTSIZE
						levelTimerGUI.guiText.fontSize = Screen.width/13;
						levelTimerGUI.guiText.enabled = true;
						levelTimerGUI.GetComponent<guiTextShadow>().updateShadow(6, 0, null);
					}
					else
					{
						// Adding levelTime/30 per call reaches levelTime in about 30 calls; for
						// levelTime 20 each step is about 0.667. The clamp stops float overshoot
						// from displaying more than the real time.
						if (tempTime < levelTime)
						{	tempTime += levelTime/30;}
					
						if (tempTime > levelTime)
						{	tempTime = levelTime;}
					
						// The count turns white once it reaches the limit, so a finish over the
						// limit visibly changes colour mid-count.
						if (tempTime < recordTime)
						{	levelTimerGUI.guiText.color = new Color(1, 0, 0, 1);}
						else
						{	levelTimerGUI.guiText.color = new Color(1, 1, 1, 1);}
					
				// SETNE
						setne = (int)((tempTime%1)*100);
				// TIME
						levelTimerGUI.guiText.text = "<color=white>Time: </color>" + (int)tempTime + ":" + setne.ToString("00");
						levelTimerGUI.GetComponent<guiTextShadow>().updateShadow(3, 0, "Time: " + (int)tempTime + ":" + setne.ToString("00"));
					}
				}
				else
				{	// time is up
					// Counting has ended, so stop the tick loop and play a ring within the limit
					// or a thud over it.
					if (tempTime >= levelTime)
					{
						Destroy(GameObject.Find("timeCounterSound"));
				
						if (tempTime <= recordTime)
						{
							mySound.playClip(mySound.ring, transform, StaticScript.soundVol, 0.9f, false, "audioClip");
						}
						else
						{
							menuThud(false);
						}
						finishSceneStep = 5;
						finishSceneTimer = Time.timeSinceLevelLoad;
										
						// The best time is saved only when strictly lower than the stored value,
						// and the "new record" label is shown only then.
						if (tempTime < StaticScript.getLevelTime())
						{
							StaticScript.setLevelTime(tempTime);
							newRecord.transform.position = new Vector2(0.59f, 0.28f);
							newRecord.guiText.fontSize = Screen.width/20;
							newRecord.guiText.enabled = true;
							newRecord.GetComponent<guiTextShadow>().updateShadow(0, 0, null);
						}
					}
				}
			}
		}
		
		if (finishSceneStep == 5)
		{	
			// Over the limit, step 5 skips the stopwatch entirely.
			if (tempTime <= recordTime)
			{
				stopwatchGUI.guiTexture.pixelInset = new Rect(Screen.width*0.85f,
				 											  Screen.height*0.13f,
													 iconScale*1.3f, iconScale*1.3f);
				stopwatchGUI.guiTexture.enabled = true;
				if (Time.timeSinceLevelLoad - finishSceneTimer > 0.5)
				{
					// The order matters: the third line overrides the second when both flags are
					// set, giving 10, 11 or 12 for zero, one or two silver coins.
					if (coinSilver1 == false && coinSilver2 == false){tempCoin = 10;}
					if (coinSilver1 == true  || coinSilver2 == true)	{tempCoin = 11;}
					if (coinSilver1 == true  && coinSilver2 == true)	{tempCoin = 12;}
					if (coin4GUI.guiTexture.color.a > 0.4f){ menuCoin(true);}
					else{					menuThud(true);}
				
					finishSceneStep = 6;
				}
			}
			else
			{	finishSceneStep = 6;}
		}
		
		// COINS DISPLAYING		
			switch (tempCoin)
			{
				// Layouts are rebuilt on every call while tempCoin holds a listed value, keeping
				// them in step with screen size. Each row is centred on 0.7 of the screen width
				// with icons 1.2 iconScale apart; at iconScale 100, case 1 spans 0.7W−120 to
				// 0.7W+120.
				case 0:
					coin3GUI.guiTexture.pixelInset = new Rect(Screen.width*0.7f - iconScale*0.5f,
															  Screen.height*0.57f,
													 iconScale, iconScale);
					coin3GUI.guiTexture.enabled = true;
				break;
				
				case 1:
					if (coinSilver1)
					{
						coin1GUI.guiTexture.pixelInset = new Rect(Screen.width*0.7f - iconScale*1.2f,
															  Screen.height*0.57f,
													 iconScale, iconScale);
						coin1GUI.guiTexture.enabled = true;
					}
					else
					{
						coin2GUI.guiTexture.pixelInset = new Rect(Screen.width*0.7f - iconScale*1.2f,
															  Screen.height*0.57f,
													 iconScale, iconScale);
						coin2GUI.guiTexture.enabled = true;
					}
				
					coin3GUI.guiTexture.pixelInset = new Rect(Screen.width*0.7f + iconScale*0.2f,
															  Screen.height*0.57f,
													 iconScale, iconScale);
					coin3GUI.guiTexture.enabled = true;
				break;
				
				case 2:
					coin1GUI.guiTexture.pixelInset = new Rect(Screen.width*0.7f - iconScale*1.7f,
															  Screen.height*0.57f,
													 iconScale, iconScale);
					coin1GUI.guiTexture.enabled = true;
					
					coin2GUI.guiTexture.pixelInset = new Rect(Screen.width*0.7f - iconScale*0.5f,
															  Screen.height*0.57f,
													 iconScale, iconScale);
					coin2GUI.guiTexture.enabled = true;
					
					coin3GUI.guiTexture.pixelInset = new Rect(Screen.width*0.7f + iconScale*0.7f,
															  Screen.height*0.57f,
													 iconScale, iconScale);
					coin3GUI.guiTexture.enabled = true;
				break;
				
				case 10:
					coin3GUI.guiTexture.pixelInset = new Rect(Screen.width*0.7f - iconScale*1.2f,
															  Screen.height*0.57f,
													 iconScale, iconScale);
					coin3GUI.guiTexture.enabled = true;
				
					coin4GUI.guiTexture.pixelInset = new Rect(Screen.width*0.7f + iconScale*0.2f,
															  Screen.height*0.57f,
													 iconScale, iconScale);
					coin4GUI.guiTexture.enabled = true;
				break;
				
				case 11:
					if (coinSilver1)
					{
						coin1GUI.guiTexture.pixelInset = new Rect(Screen.width*0.7f - iconScale*1.7f,
															  Screen.height*0.57f,
													 iconScale, iconScale);
						coin1GUI.guiTexture.enabled = true;
					}
					else
					{
						coin2GUI.guiTexture.pixelInset = new Rect(Screen.width*0.7f - iconScale*1.7f,
															  Screen.height*0.57f,
													 iconScale, iconScale);
						coin2GUI.guiTexture.enabled = true;
					}
					
					coin3GUI.guiTexture.pixelInset = new Rect(Screen.width*0.7f - iconScale*0.5f,
															  Screen.height*0.57f,
													 iconScale, iconScale);
					coin3GUI.guiTexture.enabled = true;
				
					coin4GUI.guiTexture.pixelInset = new Rect(Screen.width*0.7f + iconScale*0.7f,
															  Screen.height*0.57f,
													 iconScale, iconScale);
					coin4GUI.guiTexture.enabled = true;
				break;
				
				case 12:
					coin1GUI.guiTexture.pixelInset = new Rect(Screen.width*0.7f - iconScale*2.3f,
															  Screen.height*0.57f,
													 iconScale, iconScale);
					coin1GUI.guiTexture.enabled = true;
					
					coin2GUI.guiTexture.pixelInset = new Rect(Screen.width*0.7f - iconScale*1.1f,
															  Screen.height*0.57f,
													 iconScale, iconScale);
					coin2GUI.guiTexture.enabled = true;
					
					coin3GUI.guiTexture.pixelInset = new Rect(Screen.width*0.7f + iconScale*0.1f,
															  Screen.height*0.57f,
													 iconScale, iconScale);
					coin3GUI.guiTexture.enabled = true;
	
					coin4GUI.guiTexture.pixelInset = new Rect(Screen.width*0.7f + iconScale*1.3f,
															  Screen.height*0.57f,
													 iconScale, iconScale);
					coin4GUI.guiTexture.enabled = true;
					break;
			}
			
			// One-shot transition: the step moves straight to 7 so stats are summed and the
			// screenshot coroutine is started only once.
			if (finishSceneStep == 6)
			{
				finishSceneStep = 7;
				finishSceneTimer = Time.timeSinceLevelLoad;
				
			// TO PER/CUMMULATIVE.
				StaticScript.sumJumpsBlocks();
				
				StartCoroutine(makeScreenShot());
			}
			
			if (finishSceneStep == 7)
			{
				// tapToContinue's enabled flag guards the post-screen build, so the objects below
				// are created only once even though this block runs on each call.
				if (tapToContinue.guiText.enabled == false)
				{
					tapToContinue.transform.position = new Vector2(0.62f, 0.14f);
					tapToContinue.guiText.fontSize = Screen.width/20;
					tapToContinue.guiText.enabled = true;
					tapToContinue.GetComponent<guiTextShadow>().updateShadow(0, 0, null);
				
					GameObject title = Instantiate(missionInst) as GameObject;
					title.guiText.text = ".achievements.";
					// Screen.width is an int, so this is integer maths: 1280 wide gives 74240/800
					// = 92.
					title.guiText.fontSize = Screen.width*58/800;
					title.transform.position = new Vector3(0.05f, 0.8f, 0.15f);
					title.name = "title";
					title.transform.parent = missionBox.transform;
					title.GetComponent<guiTextShadow>().updateShadow(0, 0, null);
				
					for (int i = 0; i < StaticScript.missions.Length; i++)
					{
						GameObject missionText = Instantiate(missionInst) as GameObject;
						missionText.guiText.text = StaticScript.missions[i];
						missionText.guiText.fontSize = Screen.width*36/800;
						// Missions are stacked 0.1 viewport units apart downward from 0.7.
						missionText.transform.position = new Vector3(0.03f, 0.7f - 0.1f*i, 0.15f);
						missionText.transform.parent = missionBox.transform;
						missionText.name = "mission" + i;
						missionText.GetComponent<guiTextShadow>().updateShadow(0, 0, null);
						
						// A coin icon is instantiated only for missions where checkMission returns
						// false. Its y uses the same 0.7 − 0.1·i fraction as its text, converted
						// to pixels.
						if (StaticScript.checkMission(i) == false)
						{
							GameObject missionCoin = Instantiate(missionCoinInst) as GameObject;
							missionCoin.guiTexture.pixelInset = 
							new Rect(( Screen.width*310/800), 
							Screen.height*(0.7f - 0.1f*i), 
									 (Screen.width/17),
									 (Screen.width/17));
							missionCoin.transform.parent = missionBox.transform;
							missionCoin.name = "missionCoin" + i;
						}
					}
					
					// The whole mission box, including every child created above, is placed at
					// viewport y −1, below the visible 0–1 range.
					missionBox.transform.position = new Vector2(missionBox.transform.position.x, -1);
				
				// COIN COUNTER
					coinTempValue = StaticScript.getCoins();
					coinCounter.guiText.text = "" + coinTempValue;
					coinCounter.guiText.fontSize = Screen.width/12;
					// A position of 11 lies outside the 0–1 viewport range, so the counter starts
					// out of view; the level title and best-time label get the same treatment.
					coinCounter.transform.position = new Vector3(11, 11, 0.6f);
					coinCounter.GetComponent<guiTextShadow>().updateShadow(0, 0, null);
				
					postScreenBG.guiTexture.enabled = true;
					postScreenBG.guiTexture.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
					postScreenBG.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0);
				
					levelTitle.guiText.fontSize = (int)(Screen.height/9.05f);
					levelTitle.transform.position = new Vector3(11, 11, 1);
					
					// Worlds above 5 are shown renumbered from 1 and in red, so levelWorld 7,
					// stage 3 shows a red "2-3".
					if (levelWorld <= 5)
					{
						levelTitle.guiText.text = levelWorld + "-" + levelStage;
						levelTitle.guiText.color = new Color(1, 1, 1);
					}
					else
					{
						levelTitle.guiText.text = (levelWorld-5) + "-" + levelStage;
						levelTitle.guiText.color = new Color(1, 0, 0);
					}
					
					levelTitle.GetComponent<guiTextShadow>().updateShadow(0, 0, null);
				
					float bestTime = StaticScript.getLevelTime();
					int setne = (int)((bestTime%1)*100);
					
					levelBestTimeLabel.transform.position = new Vector3(11, 1, 1);
					// This copies the Screen.width/13 size set on the limit label in step 4.
					levelBestTimeLabel.guiText.fontSize = levelTimeLabel.guiText.fontSize;
					
					if (bestTime <= recordTime)
					{				
						levelBestTimeLabel.guiText.text = "Best time: <color=red>" + (int)(bestTime) 
														+ ":" + setne.ToString("00") + "</color>";
					}
					else
					{
						levelBestTimeLabel.guiText.text = "Best time: <color=white>" + (int)(bestTime) 
														+ ":" + setne.ToString("00") + "</color>";
					}
					
					levelBestTimeLabel.GetComponent<guiTextShadow>().updateShadow(
					3, 0, "Best time: " + (int)(bestTime) + ":" + setne.ToString("00"));

				// LETS BUY MORE COINS
					if (AdColony.IsVideoAvailable() || StaticScript.isSurveyAvailable)
					{
						// A zero transform scale leaves pixelInset as the whole size, so the
						// button is 35/80 of the screen wide and 10/48 high. Its bottom edge
						// starts at Screen.height, the top edge of the screen.
						buyExtraCoins = new GameObject();
						buyExtraCoins.transform.position = new Vector3(0, 0, 4.9f);
						buyExtraCoins.transform.localScale = new Vector3(0, 0, 1);
						buyExtraCoins.AddComponent<GUITexture>();
					
						buyExtraCoins.guiTexture.texture = buttons[19];
						buyExtraCoins.guiTexture.pixelInset = new Rect(0, Screen.height, 
																	   Screen.width*35/80, Screen.height*10/48);
					}
				}
				
				// postScreen marks the post-level screen as built, and the step returns to 0.
				postScreen = true;
				finishSceneTimer = Time.timeSinceLevelLoad;
				finishSceneStep = 0;
			}
	}
}
