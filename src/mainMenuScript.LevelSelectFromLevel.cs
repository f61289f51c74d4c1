/*
 * Builds the level-select screen when the menu is entered from a finished level, then hands
 * control to the regular level-select screen. On its first pass (menuStep 0) it finds or creates
 * the music source, moves buttons just off screen, and reads progress from StaticScript and
 * ObscuredPrefs. It then lays out the chapter windows and page dots, fills in chapter and
 * whole-game completion stats, and textures the 21 level tiles for the world the player left.
 * After that it sets menuStep to 1 and checks kurtyna(false, elapsed) each frame until it returns
 * true; then menuType becomes "levelSelect", so Update calls levelScreen from the next frame.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class mainMenuScript : MonoBehaviour {

	/// <summary>
	/// Update calls this every frame while menuType is "levelSelectFromLevel"; menuStep stops the
	/// setup block from running more than once.
	/// </summary>
	void levelSelectFromLevel () {
		if(menuStep == 0){
			// An existing "_muzyka" object keeps its clip and playback and only gets its volume
			// refreshed; only a newly created source picks a clip, the rage theme when levelExit
			// is above 5.
			if(gameMusic == null){
				GameObject musicSource = GameObject.Find("_muzyka");
				if(musicSource == null){
					musicSource = new GameObject("_muzyka");
					gameMusic = musicSource.AddComponent<AudioSource>();
					if(StaticScript.levelExit > 5){
						gameMusic.clip = mySound.gameThemeRage;
					} else {
						gameMusic.clip = mySound.gameTheme;
					}
					gameMusic.loop = true;
					gameMusic.volume = StaticScript.musicVol;
					gameMusic.Play();
				} else {
					gameMusic = musicSource.GetComponent<AudioSource>();
					gameMusic.volume = StaticScript.musicVol;
				}
				
			}
			// button1 is placed one width left of the screen and button2 and buttonMute at the
			// right edge, so all three start out of view.
			button1.guiTexture.pixelInset = new Rect(-button1.guiTexture.pixelInset.width, 0, button1.guiTexture.pixelInset.width, button1.guiTexture.pixelInset.height);
			button2.guiTexture.pixelInset = new Rect(Screen.width, 0, button2.guiTexture.pixelInset.width, button2.guiTexture.pixelInset.height);
			buttonMute.guiTexture.pixelInset = new Rect(Screen.width, Screen.height * 380/480, buttonMute.guiTexture.pixelInset.width, buttonMute.guiTexture.pixelInset.height);
			float buttonScale = 1.7f;
			// Screen.width * 45/80 is integer math before the float scale: at 800 px wide that is
			// 450, times 1.7 gives 765.
			float buttonPlayWidth = Screen.width * 45/80 * buttonScale;
			float buttonPlayHeight = Screen.height* 25/48 * buttonScale;
			buttonPlay.guiTexture.pixelInset = new Rect(-buttonPlayWidth / 2, -buttonPlayHeight, buttonPlayWidth, buttonPlayHeight);

			infoBox.guiTexture.pixelInset = new Rect(-Screen.height * 35/48, Screen.height * 95/480, infoBox.guiTexture.pixelInset.width, infoBox.guiTexture.pixelInset.height);
			// Every info box copies infoBox's inset so they share one position; only infoBox
			// itself is hidden here.
			infoBoxShop.guiTexture.pixelInset = infoBox.guiTexture.pixelInset;
			infoBoxHelp.guiTexture.pixelInset = infoBox.guiTexture.pixelInset;
			infoBoxCredits.guiTexture.pixelInset = infoBox.guiTexture.pixelInset;
			infoBoxAchivs.guiTexture.pixelInset = infoBox.guiTexture.pixelInset;
			infoBox.guiTexture.enabled = false;
		
			menuBG.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		
			coinTempValue = StaticScript.getCoins();
			coinCounter.guiText.text = ""+coinTempValue;
			// The counter font follows screen width, 68 at 800 px wide.
			coinCounter.guiText.fontSize = Screen.width * 68/800;
			coinCounter.transform.position = new Vector3(0, 0, 0.6f);
			coinCounter.GetComponent<guiTextShadow>().updateShadow(0, 0, null);
		
			StaticScript.readWorlds();

			// worldsUnlocked above 5 turns on chellengeMode, which doubles the stat totals below
			// and changes button1's texture at the end of setup.
			levelUnlocked = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("unlockedLevel");
			worldsUnlocked = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("unlockedWorld");
		
			// levelExit 1 to 5 stays as it is, 6 and above drops by 5 (7 gives 2), and 0 becomes
			// 1, so actualWorld always indexes dot, worldOkienko and the stat arrays from 1.
			actualWorld = StaticScript.levelExit;
			if(actualWorld > 5){
				actualWorld -= 5;
			}else{
				if(actualWorld == 0){
					actualWorld = 1;
				}
			}
			if(worldsUnlocked > 5) {
				chellengeMode = true;
			} else {
				chellengeMode = false;
			}
		
			dot[0].transform.position = new Vector3(0, 0, 0);
			// One dot per unlocked chapter, 0.05 apart at height 0.93 and centred on x 0.5; five
			// or more unlocked chapters put dots from 0.40 to 0.60.
			if(worldsUnlocked == 1){
				dot[1].transform.position = new Vector3(0.5f, 0.93f, 0);
			} else if(worldsUnlocked == 2) {
				dot[1].transform.position = new Vector3(0.475f, 0.93f, 0);
				dot[2].transform.position = new Vector3(0.525f, 0.93f, 0);
			} else if(worldsUnlocked == 3) {
				dot[1].transform.position = new Vector3(0.45f, 0.93f, 0);
				dot[2].transform.position = new Vector3(0.5f, 0.93f, 0);
				dot[3].transform.position = new Vector3(0.55f, 0.93f, 0);
			} else if(worldsUnlocked == 4) {
				dot[1].transform.position = new Vector3(0.425f, 0.93f, 0);
				dot[2].transform.position = new Vector3(0.475f, 0.93f, 0);
				dot[3].transform.position = new Vector3(0.525f, 0.93f, 0);
				dot[4].transform.position = new Vector3(0.575f, 0.93f, 0);
			} else if(worldsUnlocked >= 5) {
				dot[1].transform.position = new Vector3(0.4f, 0.93f, 0);
				dot[2].transform.position = new Vector3(0.45f, 0.93f, 0);
				dot[3].transform.position = new Vector3(0.5f, 0.93f, 0);
				dot[4].transform.position = new Vector3(0.55f, 0.93f, 0);
				dot[5].transform.position = new Vector3(0.6f, 0.93f, 0);
			}
			
				// The current chapter's dot gets buttons[48] so it stands out from the others.
				dot[actualWorld].guiTexture.texture = buttons[48];
		
		
			dot[0].transform.position = new Vector3(0, 0.2f, 0);
			worldOkienko[0].transform.position = Vector3.zero;
		
			// At most five chapter windows are placed, half a screen apart, with the current
			// chapter at x 0.5; actualWorld 2 puts chapter 1 at 0, chapter 2 at 0.5 and chapter 3
			// at 1.0. Alpha 0 makes them fully transparent for now.
			for(int i = 1; i <= worldsUnlocked && i <= 5;i++){
				worldOkienko[i].guiTexture.enabled = true;
				float positionX = 0.5f + (i - actualWorld) * 0.5f;
				worldOkienko[i].transform.position = new Vector3(positionX, 0.5f, 0);
			
			
				worldOkienko[i].guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0);
				
				// Windows at or past an edge get half-screen size; those inside shrink linearly
				// from full screen at the centre towards half at the edges, because whichPosition
				// runs from 0 at x 0.5 to 1 at x 0 or 1.
				if(worldOkienko[i].transform.position.x <= 0 || worldOkienko[i].transform.position.x >= 1){
					worldOkienko[i].guiTexture.pixelInset = new Rect(-Screen.width/4, -Screen.height/4, Screen.width/2, Screen.height/2);
				} else {
					float whichPosition = Mathf.Abs(worldOkienko[i].transform.position.x - 0.5f) * 2;
				
					buttonPlayWidth = Mathf.Lerp(Screen.width, Screen.width/2, whichPosition);
					buttonPlayHeight = Mathf.Lerp(Screen.height, Screen.height/2, whichPosition);

					worldOkienko[i].guiTexture.pixelInset = new Rect(-buttonPlayWidth/2, -buttonPlayHeight/2, buttonPlayWidth, buttonPlayHeight);
				}
						
			}
		
			worldStats.transform.position = new Vector3(0, 0, 0);

			// In challenge mode a chapter adds its own entry and the entry five slots later, out
			// of 126 coins and 42 clocks; otherwise it counts out of 63 and 21. The percentage is
			// cast to int for display, so 50 of 84 shows 59%.
			if(chellengeMode) {
				chapterNumbers.guiText.text = "`"+(StaticScript.levelsCoins[actualWorld] + StaticScript.levelsCoins[actualWorld + 5])+"/126\n^"+(StaticScript.levelsClocks[actualWorld]+StaticScript.levelsClocks[actualWorld + 5])+"/42";
			
				float procento = (StaticScript.levelsCoins[actualWorld] + StaticScript.levelsCoins[actualWorld + 5] + (StaticScript.levelsClocks[actualWorld]+StaticScript.levelsClocks[actualWorld + 5]))*100/168;
				chapterProcent.guiText.text = ""+(int)procento+"%";
			
				chapterLabel.guiText.text = "Chapter "+actualWorld;
			} else {
				chapterNumbers.guiText.text = "`"+StaticScript.levelsCoins[actualWorld]+"/63\n^"+StaticScript.levelsClocks[actualWorld]+"/21";
			
				float procento = (StaticScript.levelsCoins[actualWorld] + StaticScript.levelsClocks[actualWorld])*100/84;
				chapterProcent.guiText.text = ""+(int)procento+"%";
			
				chapterLabel.guiText.text = "Chapter "+actualWorld;
			}
		
			int gameCoins = 0, gameClocks = 0;
			// The whole-game line sums entries 1 to 14 of both arrays and shows them out of
			// 630/210 in challenge mode, or 315/105 otherwise.
			for(int i = 1; i <= 14; i++){
				gameCoins += StaticScript.levelsCoins[i];
				gameClocks += StaticScript.levelsClocks[i];
			}
			if(chellengeMode) {
				gameNumbers.guiText.text = "`"+gameCoins+"/630\n^"+gameClocks+"/210";
			
				float procento = (gameCoins + gameClocks)*100/840;
				gameProcent.guiText.text = ""+(int)procento+"%";
			
				gameLabel.guiText.text = "Game";
			} else {
				gameNumbers.guiText.text = "`"+gameCoins+"/315\n^"+gameClocks+"/105";
			
				float procento = (gameCoins + gameClocks)*100/420;
				gameProcent.guiText.text = ""+(int)procento+"%";
			
				gameLabel.guiText.text = "Game";
			}
		
			chapterLabel.transform.position = new Vector3(0.57f, 0.25f, 1);
			chapterNumbers.transform.position = new Vector3(0.51f, 0.017f, 1);
			chapterProcent.transform.position = new Vector3(0.792f, 0.10f, 1);
		
			// Font sizes follow screen height: at 480 px tall the labels and numbers use 38 and
			// the percentages 43.
			chapterLabel.guiText.fontSize = Screen.height * 38/480;
			chapterNumbers.guiText.fontSize = chapterLabel.guiText.fontSize;
			chapterProcent.guiText.fontSize = Screen.height * 43/480;
		
		
			gameLabel.transform.position = new Vector3(0.341f, 0.25f, 1);
			gameNumbers.transform.position = new Vector3(0.205f, 0.017f, 1);
			gameProcent.transform.position = new Vector3(0.4877f, 0.10f, 1);

			gameLabel.guiText.fontSize = chapterLabel.guiText.fontSize;
			gameNumbers.guiText.fontSize = chapterLabel.guiText.fontSize;
			gameProcent.guiText.fontSize = chapterProcent.guiText.fontSize;
		
			// updateShadow is called only after text, font size and position are final.
			chapterLabel.GetComponent<guiTextShadow>().updateShadow(0, 0, null);
			chapterNumbers.GetComponent<guiTextShadow>().updateShadow(0, 0, null);
			chapterProcent.GetComponent<guiTextShadow>().updateShadow(0, 0, null);

			gameLabel.GetComponent<guiTextShadow>().updateShadow(0, 0, null);
			gameNumbers.GetComponent<guiTextShadow>().updateShadow(0, 0, null);
			gameProcent.GetComponent<guiTextShadow>().updateShadow(0, 0, null);

			//CONSTRUCT STATS
		
			worldStats.transform.position = new Vector3(0, -0.4f, 0);
			// statsBox spans three quarters of the width, centred; statsBoxBar is a thin bar at
			// its middle, 6/800 of the width wide.
			statsBoxBar.guiTexture.pixelInset = new Rect(-Screen.width * 3/800, Screen.height * 2/48, Screen.width * 6/800, Screen.height * 105/480);
			statsBox.guiTexture.pixelInset = new Rect(-Screen.width * 3/8, 0, Screen.width * 6/8, Screen.height * 20/48);

		
			//PUSH Textures
			button2.guiTexture.texture = buttons[6];//settings

			//PUSH LEVEL BUTTONS
			worldSelected = StaticScript.levelExit;
			// worldSelected is brought into the 1 to 5 range; whether levelExit was above 5 sets
			// chellangeScreen, which picks the tile branch below.
			if(worldSelected > 5){
				worldSelected -= 5;
			}
			if(StaticScript.levelExit > 5) {
				chellangeScreen = true;
			} else {
				chellangeScreen = false;
			}
			if(!chellangeScreen) {
				// Each level has four ObscuredPrefs keys following getLevelCode, for its three
				// coins and its clock. A key counts only when its value equals one derived from
				// world and level; for world 2, level 3 the first coin must equal 2*123 + 3*34 +
				// 45 = 393.
				for(int i = 1; i <= 21; i++){
					int howMany = 0;
					int code = StaticScript.getLevelCode(worldSelected, i);
					if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(""+(code + 1)) == (worldSelected*123 + i*34 + 45)){
						howMany++;
					}
					if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(""+(code + 2)) == (worldSelected*123 + i*34 + 90)){
						howMany++;
					}
					if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(""+(code + 3)) == (worldSelected*123 + i*34 + 135)){
						howMany++;
					}
					// The number of matching coin keys picks the coin badge: none gives
					// buttons[52], one to three give buttons[53] to buttons[55].
					if(howMany == 1){
						levelOkienkoCoin[i].guiTexture.texture = buttons[53];
					} else if(howMany == 2){
						levelOkienkoCoin[i].guiTexture.texture = buttons[54];
					} else if(howMany == 3){
						levelOkienkoCoin[i].guiTexture.texture = buttons[55];
					} else {
						levelOkienkoCoin[i].guiTexture.texture = buttons[52];
					}

					if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(""+(code + 4)) == (worldSelected*123 + i*34 + 180)){
						levelOkienkoClock[i].guiTexture.texture = buttons[56];
					}else {
						levelOkienkoClock[i].guiTexture.texture = buttons[52];
					}

				
					// Worlds before the newest unlocked one are fully open, the newest opens
					// levels up to levelUnlocked, and later worlds show the locked texture
					// buttons[49].
					if(worldSelected == worldsUnlocked) {
						if(i <= levelUnlocked){
							levelOkienko[i].guiTexture.texture = buttons[50];
						} else {
							levelOkienko[i].guiTexture.texture = buttons[49];
						}
					} else if(worldSelected < worldsUnlocked) {
						levelOkienko[i].guiTexture.texture = buttons[50];
					} else {
						levelOkienko[i].guiTexture.texture = buttons[49];
					}
				}
				// A grey background marks the normal screen; the challenge branch uses a red tint
				// instead.
				menuBG.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
			} else {
				for(int i = 1; i <= 21; i++){
					int howMany = 0;
					// Same checks as the normal branch, but the world is offset by 5 for the keys,
					// expected values and unlock test, and open tiles use buttons[59].
					int code = StaticScript.getLevelCode(worldSelected + 5, i);
					if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(""+(code + 1)) == ((worldSelected+5)*123 + i*34 + 45)){
						howMany++;
					}
					if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(""+(code + 2)) == ((worldSelected+5)*123 + i*34 + 90)){
						howMany++;
					}
					if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(""+(code + 3)) == ((worldSelected+5)*123 + i*34 + 135)){
						howMany++;
					}
					if(howMany == 1){
						levelOkienkoCoin[i].guiTexture.texture = buttons[53];
					} else if(howMany == 2){
						levelOkienkoCoin[i].guiTexture.texture = buttons[54];
					} else if(howMany == 3){
						levelOkienkoCoin[i].guiTexture.texture = buttons[55];
					} else {
						levelOkienkoCoin[i].guiTexture.texture = buttons[52];
					}

					if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(""+(code + 4)) == ((worldSelected+5)*123 + i*34 + 180)){
						levelOkienkoClock[i].guiTexture.texture = buttons[56];
					}else {
						levelOkienkoClock[i].guiTexture.texture = buttons[52];
					}

				
					if(worldSelected + 5 == worldsUnlocked) {
						if(i <= levelUnlocked){
							levelOkienko[i].guiTexture.texture = buttons[59];
						} else {
							levelOkienko[i].guiTexture.texture = buttons[49];
						}
					} else if(worldSelected + 5 < worldsUnlocked) {
						levelOkienko[i].guiTexture.texture = buttons[59];
					} else {
						levelOkienko[i].guiTexture.texture = buttons[49];
					}
				}
				menuBG.guiTexture.color = new Color(1f, 0f, 0f, 0.5f);
			}
		
			// button1 switches between buttons[57] and buttons[58] only once challenge mode is
			// unlocked; otherwise it keeps buttons[2].
			if(chellengeMode) {
				if(!chellangeScreen) {
					button1.guiTexture.texture = buttons[57];
				} else {
					button1.guiTexture.texture = buttons[58];
				}
			} else {
				button1.guiTexture.texture = buttons[2];
			}
			//STEP EVENT
			menuStep = 1;
			// menuTime marks when the setup finished, so kurtyna gets the time elapsed since then.
			menuTime = Time.time;
			buttonPlay.guiTexture.texture = buttons[0];
		}
		// Once kurtyna reports done, levelScreen takes over with menuStep 80, joyX 1 and joyY 0 as
		// its starting state.
		if(menuStep == 1 && kurtyna(false, Time.time - menuTime)){
			menuType = "levelSelect";
			menuTime = Time.time;
			menuStep = 80;

			joyX = 1;
			joyY = 0;
		}
	}
}
