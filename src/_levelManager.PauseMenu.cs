/*
 * Runs the level's pause menu as a state machine that is advanced one step on each call, using the
 * flags pauseScreenExit and pauseScreenComplete and the counter pauseStep. When opening, step 0
 * freezes game time, builds the overlay and reads the power-up counts and cheat list, and step 1
 * slides the parts in. The open menu then handles joystick, key and touch input at step 0. Step 22
 * leaves for the main menu and step 25 hands control to the settings screen. On exit, step 0
 * commits the power-ups used during the pause, and the slide-out clears every flag once the tint
 * has faded.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Handles in-game UI elements, pausing and resuming the game, resetting the level, displaying messages to the player
/// and other stuff related to the level scene and the main game.
/// </summary>
public partial class _levelManager : MonoBehaviour
{
#region pauseLevel
  /// <summary> Displays a game pause menu, with buttons to resume the game, reload the level or exit to the main menu, settings, and others.
  /// The menu comes in 2 stages: pauseStep==0 and pauseStep==1 and comes in sequence of events first pause, then exit.
  /// You can also make the resume or exit functions happen without drawing the menu, you just need to set the variables
  /// to follow the same steps as if those buttons on the pause menu have been pressed.
  /// </summary>
	void pauseLevel()
    {
      // While pauseScreenExit is false the menu is either opening or open. The closing branch
      // further down checks the same flag again, after this block, rather than using else.
      if (pauseScreenExit == false)
      {
        // pauseScreenComplete stays false until the entry animation below finishes. Only then does
        // the interactive branch take over.
        if (pauseScreenComplete == false)
        {
          // Step 0 runs once per pause. It sets up the overlay, reads the stored data and creates
          // the cheat panel, then moves to step 1 on the same call.
          if (pauseStep == 0)
          {
      	     // Game time is almost stopped. Every menu animation below is therefore timed with
      	     // Time.realtimeSinceStartup, which timeScale does not affect.
      	     Time.timeScale = 0.000001f;
				 
             //ENABLE BUTTONS
			 
			 cheatBoxGroup.SetActive(true);
             // Turns on every overlay texture. Most of them are turned off again only at the end
             // of the exit animation, once the tint alpha reaches 0.
             pauseTint.guiTexture.enabled = true;
             pauseMenuBars.guiTexture.enabled = true;
             pausePowerUpsBox.guiTexture.enabled = true;
			 cheatBox.guiTexture.enabled = true;
             powerUpsIconsClock.guiTexture.enabled = true;
             powerUpsIconsHelmet.guiTexture.enabled = true;
             powerUpsIconsJump.guiTexture.enabled = true;
             powerUpsIconsMagnet.guiTexture.enabled = true;
             menuButton.guiTexture.enabled = true;
             settingsButton.guiTexture.enabled = true;
             reloadButton.guiTexture.enabled = true;
             // The tint and the bars are stretched to the full current screen size each time the
             // menu opens, so a resolution change between pauses is picked up.
             pauseTint.guiTexture.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
             pauseMenuBars.guiTexture.enabled = true;
             pauseMenuBars.guiTexture.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
             // All three buttons start dimmed at half alpha. While the menu is open, the button
             // under the joystick cursor is shown at alpha 1 instead.
             menuButton.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
             settingsButton.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
             reloadButton.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
             levelTitle.guiText.color = new Color(0.76f, 0.74f, 0.71f, 1);
             // The title size follows screen height, e.g. 480 px gives (int)(480/9.05) = 53.
             levelTitle.guiText.fontSize = (int)(Screen.height / 9.05f);
             levelTitle.transform.position = new Vector3(11, 11, 1);
             // Worlds 1 to 5 are shown as they are. Higher worlds are renumbered by subtracting 5
             // and coloured red with a rich-text tag, e.g. world 7, stage 2 gives "Level
             // <color=red>2-2</color>". The shadow copy gets the same numbers without the tag.
             if (levelWorld <= 5)
             {
               levelTitle.guiText.text = "Level " + levelWorld + "-" + levelStage;
               levelTitle.GetComponent<guiTextShadow>().updateShadow(3, 0f, "Level " + levelWorld + "-" + levelStage);
             }
             else
             {
               levelTitle.guiText.text = "Level <color=red>" + (levelWorld-5) + "-" + levelStage + "</color>";
               levelTitle.GetComponent<guiTextShadow>().updateShadow(3, 0f, "Level " + (levelWorld-5) + "-" + levelStage);
             }
             // The same rand value is used to check and split both the four power-up values and
             // the value read from shopItems[16].
             int rand = StaticScript.randGlobal;
			 // With puCheat set, the stored counts are not read at all. All four counters are
			 // shown and the box uses a single fixed position.
			 if (!puCheat)
			 {
             //POWER-UP COUNTERS
             powerUp1 = ObscuredPrefs.GetInt(StaticScript.shopItems[0]);
             // Each count comes from ObscuredPrefs under the key held in the matching shopItems
             // entry. The four entries map in order to jump, magnet, helmet and clock.
             powerUp2 = ObscuredPrefs.GetInt(StaticScript.shopItems[1]);
             powerUp3 = ObscuredPrefs.GetInt(StaticScript.shopItems[2]);
             powerUp4 = ObscuredPrefs.GetInt(StaticScript.shopItems[3]);
             //hacking detection logic
             if (((int)powerUp1 / rand) % 63 != 0 || ((int)powerUp2 / rand) % 12 != 0 || ((int)powerUp3 / rand) % 86 != 0 || ((int)powerUp4 / rand) % 95 != 0)
             {
               StaticScript.error("116");
             }
             // The count is stored value / rand / factor - 1, in integer division. For example,
             // with rand 3 and a stored jump value of 1134: 1134/3 = 378, 378/63 = 6, and 6 - 1
             // gives 5 jumps.
             powerUp1 = ((int)powerUp1 / rand) / 63 - 1;
             powerUp2 = ((int)powerUp2 / rand) / 12 - 1;
             powerUp3 = ((int)powerUp3 / rand) / 86 - 1;
             powerUp4 = ((int)powerUp4 / rand) / 95 - 1;

             // All four counters share one font size that scales with width, e.g. 800 px gives 69
             // and 1280 px gives 110.
             pausePowerUpsCounterJump.guiText.fontSize = (Screen.width*69)/800;
             // The counters keep the count as text. Every spend path below reads it back with
             // int.Parse, so this text must stay a plain integer.
             pausePowerUpsCounterJump.guiText.text = "" + powerUp1;
             pausePowerUpsCounterMagnet.guiText.fontSize = pausePowerUpsCounterJump.guiText.fontSize;
             pausePowerUpsCounterMagnet.guiText.text = "" + powerUp2;
             pausePowerUpsCounterHelmet.guiText.fontSize = pausePowerUpsCounterJump.guiText.fontSize;
             pausePowerUpsCounterHelmet.guiText.text = "" + powerUp3;
             pausePowerUpsCounterClock.guiText.fontSize = pausePowerUpsCounterJump.guiText.fontSize;
             pausePowerUpsCounterClock.guiText.text = "" + powerUp4;
             // Only counters with a positive count are enabled here. The exit animation later uses
             // these enabled flags to decide which icons to slide out.
             if (powerUp1 > 0)
             {
               pausePowerUpsCounterJump.GetComponent<guiTextShadow>().updateShadow(0, 0f, null);
               pausePowerUpsCounterJump.guiText.enabled = true;
             }
             if (powerUp2 > 0)
             {
               pausePowerUpsCounterMagnet.GetComponent<guiTextShadow>().updateShadow(0, 0f, null);
               pausePowerUpsCounterMagnet.guiText.enabled = true;
             }
             if (powerUp3 > 0)
             {
               pausePowerUpsCounterHelmet.GetComponent<guiTextShadow>().updateShadow(0, 0f, null);
               pausePowerUpsCounterHelmet.guiText.enabled = true;
             }
             if (powerUp4 > 0)
             {
               pausePowerUpsCounterClock.GetComponent<guiTextShadow>().updateShadow(0, 0f, null);
               pausePowerUpsCounterClock.guiText.enabled = true;
             }
             //horizontal power-ups position on pause menu
             if (powerUp1 >= 1 || powerUp2 >= 1 || powerUp3 >= 1 || powerUp4 >= 1)
             {
               // The checks run in rising order, so the largest count decides the box position and
               // counter x. For example, counts 3 and 250 end on the 100 check: x = width*570/800
               // (456 at 800 px) and counter x 0.835. With all counts zero, neither value is set
               // here.
               powerUpHorizontalPos = Screen.width * 634/800;
							 powerUpHorizontalCounter = 0.875f;
             }
             if (powerUp1 >= 10 || powerUp2 >= 10 || powerUp3 >= 10 || powerUp4 >= 10)
             {
               powerUpHorizontalPos = Screen.width * 610/800;
							 powerUpHorizontalCounter = 0.86f;
             }
             if (powerUp1 >= 100 || powerUp2 >= 100 || powerUp3 >= 100 || powerUp4 >= 100)
             {
               powerUpHorizontalPos = Screen.width * 570/800;
							 powerUpHorizontalCounter = 0.835f;
             }
             if (powerUp1 >= 1000 || powerUp2 >= 1000 || powerUp3 >= 1000 || powerUp4 >= 1000)
             {
               powerUpHorizontalPos = Screen.width * 540/800;
							 powerUpHorizontalCounter = 0.815f;
             }
			 }
			 else
			 {
			   // In cheat mode all four counters are shown whatever their text holds, and no
			   // count-based layout is worked out.
			   pausePowerUpsCounterJump.guiText.enabled = true;
               pausePowerUpsCounterMagnet.guiText.enabled = true;
               pausePowerUpsCounterHelmet.guiText.enabled = true;
               pausePowerUpsCounterClock.guiText.enabled = true;
			   powerUpHorizontalPos = Screen.width * 685/800;
			 }
			 
             // The cheat panel is instantiated only while cheatDraw is false, and cheatDraw is set
             // right after. Opening the menu again therefore reuses the objects already parented
             // under cheatBoxGroup.
             if (cheatsAvailable > 0)
             {
               if (cheatDraw == false)
               {
                 // The panel title is a copy of missionInst. Its text and layout are set below.
                 GameObject aa = (GameObject)Instantiate(missionInst);
                 // The value under shopItems[16] must be a multiple of rand; otherwise error "183"
                 // is raised. Its quotient i is then compared after subtracting 16.
                 if (ObscuredPrefs.GetInt(StaticScript.shopItems[16]) % rand != 0)
                 {
                   StaticScript.error("183");
                 }
                 int i = ObscuredPrefs.GetInt(StaticScript.shopItems[16]) / rand;
                 
                 // i-16 == 52 selects the "2 cheats at a time" subtitle and i-16 == 17 selects "No
                 // cheats limit". Any other value leaves the title text as the missionInst copy
                 // had it. The toggle code below applies the same two tests.
                 if (i-16 == 52)
                 {
                   // The subtitle's rich-text size tag scales with width, e.g. 800 px gives size
                   // 30.
                   aa.guiText.text = ".cheats.\n<size=" + (Screen.width*30)/800 + ">2 cheats at a time\nCheats changes need restart</size>";
                 }
                 else if (i-16 == 17)
                 {
                   aa.guiText.text = ".cheats.\n<size=" + (Screen.width*30)/800 + ">No cheats limit\nCheats changes need restart</size>";
                 }
                 
                 aa.guiText.fontSize = (Screen.width*58)/800;
                 aa.guiText.lineSpacing = 0.4f;
                 aa.guiText.anchor = TextAnchor.UpperCenter;
                 aa.guiText.alignment = TextAlignment.Center;
                 aa.transform.position = new Vector3(0.22f, 0.84f, 0.25f);
                 aa.name = "_cheatTitle";
                 // Every panel object is parented to cheatBoxGroup. Moving the group's transform
                 // later slides or scrolls the whole panel at once.
                 aa.transform.parent = cheatBoxGroup.transform;
                 aa.GetComponent<guiTextShadow>().updateShadow(0, 0f, null);
                 // Rows are created until cheatsAvailable is reached, or earlier at the first
                 // cheatID of 15 or more.
                 for (int i2 = 0; i2 < cheatsAvailable && cheatID[i2] < 15; i2++)
                 {
                   float cheatFactor = 0f;
                   // With up to 3 cheats the rows are 0.21 apart; otherwise 0.14 apart, which is
                   // also the step used when scrolling. For example, the third row (i2 = 2) of 4
                   // cheats sits at y = 0.45 - 0.28 = 0.17.
                   if (cheatsAvailable <= 3)
                   {
                     cheatFactor = 0.21f;
                   }
                   else
                   {
                     cheatFactor = 0.14f;
                   }
                   GameObject cheatLabel = (GameObject)Instantiate(missionInst);
                   // The label text is looked up in StaticScript.cheatsName by the cheat's id, so
                   // cheatID values must be valid indexes there.
                   cheatLabel.guiText.text = StaticScript.cheatsName[cheatID[i2]];
                   cheatLabel.guiText.fontSize = (Screen.width*48)/800;
                   cheatLabel.transform.position = new Vector3(0.025f, 0.45f-(cheatFactor*i2), 0.25f);
                   cheatLabel.transform.parent = cheatBoxGroup.transform;
                   // Labels are named "cheat"+id and checkboxes "cheatCheck"+id. All later code
                   // finds the checkboxes by that name with GameObject.Find.
                   cheatLabel.name = "cheat" + cheatID[i2];
                   cheatLabel.GetComponent<guiTextShadow>().updateShadow(0, 0f, null);
                   // The saved on/off state is a bool whose key is built from the id. For id 2 the
                   // key is "2ch5ch16".
                   if (ObscuredPrefs.GetBool(cheatID[i2]+"ch"+(cheatID[i2]+3)+"ch"+(cheatID[i2]+14)) == true)
                   {
                     // The z depth records the checkbox state: 0.26 means checked and 0.25 means
                     // unchecked. The toggle code tests z to decide whether a press checks or
                     // unchecks.
                     GameObject cheatCheck = (GameObject)Instantiate(cheatCheckON);
                     // The box is placed at x = width*290/800 and at the same fractional height as
                     // its label row. Its side is width/17, e.g. about 47 px at 800 px.
                     cheatCheck.guiTexture.pixelInset = new Rect(Screen.width*290/800, Screen.height*(0.45f-(cheatFactor*i2)), Screen.width/17f, Screen.width/17f);
                     cheatCheck.transform.position = new Vector3(cheatCheck.transform.position.x, cheatCheck.transform.position.y, 0.26f);
                     cheatCheck.transform.parent = cheatBoxGroup.transform;
                     cheatCheck.name = "cheatCheck" + cheatID[i2];
                     // ileZaznaczone counts the checked boxes. The 2-at-a-time rule below compares
                     // against it.
                     ileZaznaczone++;
                   }
                   else
                   {
                     GameObject cheatCheck = (GameObject)Instantiate(cheatCheckOFF);
                     cheatCheck.guiTexture.pixelInset = new Rect(Screen.width*290/800, Screen.height*(0.45f-(cheatFactor*i2)), Screen.width/17f, Screen.width/17f);
                     cheatCheck.transform.position = new Vector3(cheatCheck.transform.position.x, cheatCheck.transform.position.y, 0.25f);
                     cheatCheck.transform.parent = cheatBoxGroup.transform;
                     cheatCheck.name = "cheatCheck" + cheatID[i2];
                   }
                 }
                 cheatDraw = true;
               }
             }
             else
             {
               // With no cheats, only the title is created, with a "No cheats available" subtitle
               // and a lower y of 0.192.
               if (cheatDraw == false)
               {
                 GameObject aa = (GameObject)Instantiate(missionInst);
                 aa.guiText.text = ".cheats.\n<size=" + (Screen.width*30)/800 + ">No cheats available</size>";
                 aa.guiText.fontSize = (Screen.width*58)/800;
                 aa.guiText.lineSpacing = 0.4f;
                 aa.guiText.anchor = TextAnchor.UpperCenter;
                 aa.guiText.alignment = TextAlignment.Center;
                 aa.transform.position = new Vector3(0.22f, 0.192f, 0.25f);
                 aa.name = "_cheatTitle";
                 aa.transform.parent = cheatBoxGroup.transform;
                 aa.GetComponent<guiTextShadow>().updateShadow(0, 0f, null);
                 cheatDraw = true;
               }
             }
             
             //go to next stage
             pauseStep = 1;
             // pauseTimer is the start time for step 1. The exit animation also reads it when
             // computing its own count.
             pauseTimer = Time.realtimeSinceStartup;
             // menuSwish is called once here, as the opening animation starts.
             menuSwish();
          }

          // Not an else, so step 1 begins on the same call that step 0 finished.
          if (pauseStep == 1)
          {
             // count grows by 10 per real second. Mathf.Lerp clamps t to 0..1, so each "count - k"
             // below delays that part by k tenths of a second. At 0.15 s (count 1.5), for example,
             // the music is already at half volume, the menu button is halfway in, and settings is
             // just starting.
             float count = (Time.realtimeSinceStartup-pauseTimer) * 10;
             // Music fades from full to half volume within the first 0.1 s.
             gameMusic.volume = Mathf.Lerp(StaticScript.musicVol, StaticScript.musicVol/2, count);
             // The pad fades from its saved alpha, padAlpha/200 (e.g. 100 gives 0.5), down to 0.
             pad.guiTexture.color = Color.Lerp(new Color(pad.guiTexture.color.r, pad.guiTexture.color.g, pad.guiTexture.color.b, (PlayerPrefs.GetInt("padAlpha"))/200.0f), new Color(pad.guiTexture.color.r, pad.guiTexture.color.g, pad.guiTexture.color.b, 0f), count);
             pauseTint.guiTexture.color = new Color(0, 0, 0, Mathf.Lerp(0f, 0.3f, count));
             pauseMenuBars.guiTexture.color = new Color(pauseMenuBars.guiTexture.color.r, pauseMenuBars.guiTexture.color.g, pauseMenuBars.guiTexture.color.b, Mathf.Lerp(0f, 0.5f, count));
             // The three buttons slide in from the right edge, one after another, to x = 390, 525
             // and 660 of an 800-wide layout. Menu moves from 0.1 s to 0.2 s, settings from 0.15 s
             // and reload from 0.2 s.
             menuButton.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, Screen.width*390/800, count-1), -Screen.height/48, Screen.width*130/800, Screen.height*100/480);
             settingsButton.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, Screen.width*525/800, count-1.5f), -Screen.height/48, Screen.width*130/800, Screen.height*100/480);
             reloadButton.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, Screen.width*660/800, count-2), -Screen.height/48, Screen.width*130/800, Screen.height*100/480);
             // The title slides in from x -0.3 to 0.23 between 0.1 s and 0.2 s.
             levelTitle.transform.position = new Vector3(Mathf.Lerp(-0.3f, 0.23f, count-1), 0.99f, 1f);
             
             //move power-up bar and place only visible power-ups
			 if (puCheat == false)
			 {
               // The number of owned power-ups decides between the single-icon layout and the
               // stacked layout.
               int usedPusQuantity = 0;
               if (powerUp1 > 0)
               {
                 usedPusQuantity++;
               }
               if (powerUp2 > 0)
               {
                 usedPusQuantity++;
               }
               if (powerUp3 > 0)
               {
                 usedPusQuantity++;
               }
               if (powerUp4 > 0)
               {
                 usedPusQuantity++;
               }
               if (usedPusQuantity == 1)
               {
                 // With a single icon, it slides to x = width*720/800 at height 110/480, arriving
                 // at about 0.39 s. The box sits lower than in the stacked layout, at -100/480.
                 Rect puRect = new Rect(Mathf.Lerp(Screen.width, Screen.width*720/800, count-2.9f), Screen.height*110/480, Screen.height*80/480, Screen.height*80/480);
                 pausePowerUpsBox.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, powerUpHorizontalPos, count-1), -Screen.height*100/480, Screen.height*300/480, Screen.height*350/480);
                 if (powerUp1 > 0)
                 {
                   powerUpsIconsJump.guiTexture.pixelInset = puRect;
                   // The counter is moved next to its icon only once the icon's x equals its
                   // resting x. Until then it stays wherever it was, which keeps it from showing
                   // ahead of the moving icon.
                   if (powerUpsIconsJump.guiTexture.pixelInset.x == Screen.width * 720/800)
                   {
										 pausePowerUpsCounterJump.transform.position = new Vector3(powerUpHorizontalCounter, 0.393f, 1);
                   }
                 }
                 else if (powerUp2 > 0)
                 {
                   powerUpsIconsMagnet.guiTexture.pixelInset = puRect;
                   if (powerUpsIconsMagnet.guiTexture.pixelInset.x == Screen.width * 720/800)
                   {
										 pausePowerUpsCounterMagnet.transform.position = new Vector3(powerUpHorizontalCounter, 0.393f, 1);
                   }
                 }
                 else if (powerUp3 > 0)
                 {
                   powerUpsIconsHelmet.guiTexture.pixelInset = puRect;
                   if (powerUpsIconsHelmet.guiTexture.pixelInset.x == Screen.width * 720/800)
                   {
										 pausePowerUpsCounterHelmet.transform.position = new Vector3(powerUpHorizontalCounter, 0.393f, 1);
                   }
                 }
                 else if (powerUp4 > 0)
                 {
                   powerUpsIconsClock.guiTexture.pixelInset = puRect;
                   if (powerUpsIconsClock.guiTexture.pixelInset.x == Screen.width * 720/800)
                   {
										 pausePowerUpsCounterClock.transform.position = new Vector3(powerUpHorizontalCounter, 0.393f, 1);
                   }
                 }
               }
               // With two or more icons, the box is raised to 75/480 and the icons are stacked
               // vertically.
               if (usedPusQuantity > 1)
               {
                 pausePowerUpsBox.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, powerUpHorizontalPos, count-1), Screen.height*75/480, Screen.height*300/480, Screen.height*350/480);
                 bool jumpSet = false;
                 bool magnetSet = false;
                 bool helmetSet = false;
                 bool timeSet = false;
                 // Slots are filled in the fixed order jump, magnet, helmet, clock, skipping
                 // power-ups with a zero count. The *Set flags make each icon take one slot only.
                 // For example, owning magnet and clock puts magnet in slot 1 (y 260/480) and
                 // clock in slot 2 (y 140/480).
                 for (int i = 1; i <= usedPusQuantity; i++)
                 {
                   // puRect stays empty for a slot number the switch does not cover. That cannot
                   // happen here, because usedPusQuantity is 2 to 4 inside this block.
                   Rect puRect = new Rect(0, 0, 0, 0);
                   // Higher slots start later: offset 2.9 against 2.0. The lowest icon therefore
                   // arrives first and the top one last, at about 0.39 s.
                   switch (usedPusQuantity)
                   {
                     case 2:
                       if (i == 1)
                       {
                         puRect = new Rect(Mathf.Lerp(Screen.width, Screen.width*720/800, count-2.9f), Screen.height*260/480, Screen.height*80/480, Screen.height*80/480);
                       }
                       else if (i == 2)
                       {
                         puRect = new Rect(Mathf.Lerp(Screen.width, Screen.width*720/800, count-2.6f), Screen.height*140/480, Screen.height*80/480, Screen.height*80/480);
                       }
                       break;
                     case 3:
                       if (i == 1)
                       {
                         puRect = new Rect(Mathf.Lerp(Screen.width, Screen.width*720/800, count-2.9f), Screen.height*296/480, Screen.height*80/480, Screen.height*80/480);
                       }
                       else if (i == 2)
                       {
                         puRect = new Rect(Mathf.Lerp(Screen.width, Screen.width*720/800, count-2.6f), Screen.height*203/480, Screen.height*80/480, Screen.height*80/480);
                       }
                       else if (i == 3)
                       {
                         puRect = new Rect(Mathf.Lerp(Screen.width, Screen.width*720/800, count-2.3f), Screen.height*110/480, Screen.height*80/480, Screen.height*80/480);
                       }
                       break;
                     case 4:
                       if (i == 1)
                       {
                         puRect = new Rect(Mathf.Lerp(Screen.width, Screen.width*720/800, count-2.9f), Screen.height*315/480, Screen.height*80/480, Screen.height*80/480);
                       }
                       else if (i == 2)
                       {
                         puRect = new Rect(Mathf.Lerp(Screen.width, Screen.width*720/800, count-2.6f), Screen.height*240/480, Screen.height*80/480, Screen.height*80/480);
                       }
                       else if (i == 3)
                       {
                         puRect = new Rect(Mathf.Lerp(Screen.width, Screen.width*720/800, count-2.3f), Screen.height*165/480, Screen.height*80/480, Screen.height*80/480);
                       }
                       else if (i == 4)
                       {
                         puRect = new Rect(Mathf.Lerp(Screen.width, Screen.width*720/800, count-2f), Screen.height*90/480, Screen.height*80/480, Screen.height*80/480);
                       }
                       break;
                   }
                   
                   if (powerUp1 > 0 && jumpSet == false)
                   {
                     powerUpsIconsJump.guiTexture.pixelInset = puRect;
                     if (powerUpsIconsJump.guiTexture.pixelInset.x == Screen.width * 720/800)
                     {
											 // The counter's height is the slot's y as a fraction
											 // of screen height plus 0.16, e.g. slot y 315/480
											 // gives about 0.656 + 0.16 = 0.816.
											 pausePowerUpsCounterJump.transform.position = new Vector3(powerUpHorizontalCounter, (puRect.y/Screen.height)+0.16f, 1);
                     }
                     jumpSet = true;
                   }
                   else if (powerUp2 > 0 && magnetSet == false)
                   {
                     powerUpsIconsMagnet.guiTexture.pixelInset = puRect;
                     if (powerUpsIconsMagnet.guiTexture.pixelInset.x == Screen.width * 720/800)
                     {
											 pausePowerUpsCounterMagnet.transform.position = new Vector3(powerUpHorizontalCounter, (puRect.y/Screen.height)+0.16f, 1);
                     }
                     magnetSet = true;
                   }
                   else if (powerUp3 > 0 && helmetSet == false)
                   {
                     powerUpsIconsHelmet.guiTexture.pixelInset = puRect;
                     if (powerUpsIconsHelmet.guiTexture.pixelInset.x == Screen.width * 720/800)
                     {
											 pausePowerUpsCounterHelmet.transform.position = new Vector3(powerUpHorizontalCounter, (puRect.y/Screen.height)+0.16f, 1);
                     }
                     helmetSet = true;
                   }
                   else if (powerUp4 > 0 && timeSet == false)
                   {
                     powerUpsIconsClock.guiTexture.pixelInset = puRect;
                     if (powerUpsIconsClock.guiTexture.pixelInset.x == Screen.width * 720/800)
                     {
											 pausePowerUpsCounterClock.transform.position = new Vector3(powerUpHorizontalCounter, (puRect.y/Screen.height)+0.16f, 1);
                     }
                     timeSet = true;
                   }
                 }
               }
			 }
			 else
			 {
             // In cheat mode all four icons take the four-slot layout in fixed order, and the box
             // moves to the fixed x worked out in step 0.
             pausePowerUpsBox.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, powerUpHorizontalPos, count-1), Screen.height*75/480, Screen.height*300/480, Screen.height*350/480);
                 powerUpsIconsJump.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, Screen.width*720/800, count-2.9f), Screen.height*315/480, Screen.height*80/480, Screen.height*80/480);
                 powerUpsIconsMagnet.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, Screen.width*720/800, count-2.6f), Screen.height*240/480, Screen.height*80/480, Screen.height*80/480);
                 powerUpsIconsHelmet.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, Screen.width*720/800, count-2.3f), Screen.height*165/480, Screen.height*80/480, Screen.height*80/480);
                 powerUpsIconsClock.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, Screen.width*720/800, count-2f), Screen.height*90/480, Screen.height*80/480, Screen.height*80/480);
			 }
             
             //move cheat box
             if (cheatsAvailable > 0)
             {
               // The cheat panel and its background rise together over (count-1)/2, i.e. from 0.1
               // s to 0.3 s. The final height depends on the number of cheats: 0 for three or
               // more, -0.19 for two, -0.41 for one.
               if (cheatsAvailable >= 3)
               {
                 cheatBoxGroup.transform.position = new Vector3(0, Mathf.Lerp(-1, 0, ((count-1)/2)), 0f);
                 cheatBox.guiTexture.pixelInset = new Rect(0, Mathf.Lerp(-Screen.height*500/480, 0, ((count-1)/2)), Screen.width*5/8, Screen.height*480/480);
               }
               if (cheatsAvailable == 2)
               {
                 cheatBoxGroup.transform.position = new Vector3(0, Mathf.Lerp(-1, -0.19f, ((count-1)/2)), 0f);
                 cheatBox.guiTexture.pixelInset = new Rect(0, Mathf.Lerp(-Screen.height*500/480, -Screen.height*120/480, ((count-1)/2)), Screen.width*5/8, Screen.height*480/480);
               }
               if (cheatsAvailable == 1)
               {
                 cheatBoxGroup.transform.position = new Vector3(0, Mathf.Lerp(-1, -0.41f, ((count-1)/2)), 0f);
                 cheatBox.guiTexture.pixelInset = new Rect(0, Mathf.Lerp(-Screen.height*500/480, -Screen.height*225/480, ((count-1)/2)), Screen.width*5/8, Screen.height*480/480);
               }
             }
             else
             {
               // With no cheats, only the strip holding the title is brought into view; the
               // background stops at -351/480.
               cheatBox.guiTexture.pixelInset = new Rect(0, Mathf.Lerp(-Screen.height*500/480, -Screen.height*351/480, ((count-1)/2)), Screen.width*5/8, Screen.height*480/480);
               cheatBoxGroup.transform.position = new Vector3(0, Mathf.Lerp(-1, 0, ((count-1)/2)), 0f);
             }
             
             //go to next stage
             if (count-3 >= 1)
             {
               pad.guiTexture.enabled = false;
               pauseStep = 0;
               pauseScreenComplete = true;
             }
          }
        }
        
        // Holds the open menu (step 0) and the two steps it can hand off to, 22 and 25.
        if (pauseScreenComplete == true)
        {
          if (pauseStep == 0)
          {
             // Textures and colours are reset to their idle look on every call. Pressed and
             // highlighted looks are then reapplied below only while their condition still holds,
             // so they never stick.
             menuButton.guiTexture.texture = buttons[0];
             settingsButton.guiTexture.texture = buttons[10];
             reloadButton.guiTexture.texture = buttons[2];
             menuButton.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
             settingsButton.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
             reloadButton.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
             powerUpsIconsJump.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
             powerUpsIconsMagnet.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
             powerUpsIconsHelmet.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
             powerUpsIconsClock.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
             
             #region joyPauseClick
             // menuJoy latches after each stick move. It is released only when both axes are back
             // inside the ±0.1 dead zone, so one push moves the cursor exactly one step.
             if (Input.GetAxis(buttonConfig.VAxis) > -0.1f && Input.GetAxis(buttonConfig.VAxis) < 0.1f && Input.GetAxis(buttonConfig.HAxis) > -0.1f && Input.GetAxis(buttonConfig.HAxis) < 0.1f)
             {
               menuJoy = false;
             }
             if (menuJoy == false)
             {
               // The first sideways push after opening (joyX 0) puts the cursor on the menu
               // button, joyX 2, whichever way the stick was pushed.
               if (Input.GetAxis(buttonConfig.HAxis) > 0.9f || Input.GetAxis(buttonConfig.HAxis) < (-0.9f))
               {
                 if (joyX == 0)
                 {
                   joyX = 2;
                   menuJoy = true;
                   menuMove();
                 }
               }
             }
             if (menuJoy == false)
             {
               // joyX runs 1..5: 1 is the cheat list, 2 the menu button, 3 settings, 4 reload, 5
               // the power-up icons. Stepping right out of the cheat list restores the idle colour
               // on every checkbox.
               if (Input.GetAxis(buttonConfig.HAxis) > 0.9f && joyX < 5)
               {
                 if (joyX == 1 && cheatsAvailable > 0)
                 {
                   for (int i = 0; i < cheatsAvailable; i++)
                   {
                     GameObject aa = GameObject.Find("cheatCheck"+cheatID[i]);
                     aa.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
                   }
                 }
                 joyX++;
                 menuJoy = true;
                 menuMove();
               }
               else if (Input.GetAxis(buttonConfig.HAxis) < (-0.9f) && joyX > 1)
               {
                 // Stepping left from the menu button into the cheat list highlights the row at
                 // joyY, which joyX 2 has just set to 0. With more than 6 cheats, the panel is
                 // first scrolled back to the top.
                 if (joyX == 2 && cheatsAvailable > 0)
                 {
                   if (cheatsAvailable > 6)
                   {
                     cheatBoxGroup.transform.position = new Vector3(cheatBoxGroup.transform.position.x, 0, cheatBoxGroup.transform.position.z);
                   }
                   GameObject aa = GameObject.Find("cheatCheck"+cheatID[joyY]);
                   aa.guiTexture.color = new Color(0.25f, 0.25f, 0.25f, 0.5f);
                 }
                 joyX--;
                 menuJoy = true;
                 menuMove();
               }
             }
             // In the cheat list, vertical pushes move the highlight between rows joyY
             // 0..cheatsAvailable-1, restoring the old row and darkening the new one.
             if (joyX == 1)
             {
               if (cheatsAvailable > 0)
               {
                 if (menuJoy == false)
                 {
                   if (Input.GetAxis(buttonConfig.VAxis) > 0.9f && joyY < cheatsAvailable-1)
                   {
                     GameObject aa = GameObject.Find("cheatCheck"+cheatID[joyY]);
                     aa.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
                     joyY++;
                     aa = GameObject.Find("cheatCheck"+cheatID[joyY]);
                     aa.guiTexture.color = new Color(0.25f, 0.25f, 0.25f, 0.5f);
                     // With more than 4 cheats, the panel scrolls 0.14, one row, when the newly
                     // highlighted box would sit below y 0 in screen pixels. Moving the other way,
                     // it scrolls back when the box would sit above 320 px.
                     if (cheatsAvailable > 4)
                     {
                       if ((cheatBoxGroup.transform.position.y*Screen.height) + aa.guiTexture.pixelInset.y < 0)
                       {
                         cheatBoxGroup.transform.position += new Vector3(0, 0.14f, 0);
                       }
                     }
                     menuJoy = true;
                     menuMove();
                   }
                   else if (Input.GetAxis(buttonConfig.VAxis) < (-0.9f) && joyY > 0)
                   {
                     GameObject aa = GameObject.Find("cheatCheck"+cheatID[joyY]);
                     aa.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
                     joyY--;
                     aa = GameObject.Find("cheatCheck"+cheatID[joyY]);
                     aa.guiTexture.color = new Color(0.25f, 0.25f, 0.25f, 0.5f);
                     if (cheatsAvailable > 4)
                     {
                       if ((cheatBoxGroup.transform.position.y*Screen.height) + aa.guiTexture.pixelInset.y > 320)
                       {
                         cheatBoxGroup.transform.position -= new Vector3(0, 0.14f, 0);
                       }
                     }
                     menuJoy = true;
                     menuMove();
                   }
                 }
               }
             }
             else if (joyX == 2)
             {
               // Sitting on the menu button resets joyY to 0, the first cheat row, or to 99 when
               // there are no cheats.
               if (cheatsAvailable > 0)
               {
                 joyY = 0;
               }
               else
               {
                 joyY = 99;
               }
               menuButton.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 1f);
             }
             else if (joyX == 3)
             {
               settingsButton.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 1f);
             }
             else if (joyX == 4)
             {
               // Sitting on reload sets joyY to the first icon that is on screen, in the order
               // jump (1), magnet (2), helmet (3), clock (4). An icon counts as on screen when its
               // y is above 0 and its x is left of the screen width. Stepping right to joyX 5 then
               // starts on that icon.
               if (powerUpsIconsJump.guiTexture.pixelInset.y > 0 && powerUpsIconsJump.guiTexture.pixelInset.x < Screen.width)
               {
                 joyY = 1;
               }
               else if (powerUpsIconsMagnet.guiTexture.pixelInset.y > 0 && powerUpsIconsMagnet.guiTexture.pixelInset.x < Screen.width)
               {
                 joyY = 2;
               }
               else if (powerUpsIconsHelmet.guiTexture.pixelInset.y > 0 && powerUpsIconsHelmet.guiTexture.pixelInset.x < Screen.width)
               {
                 joyY = 3;
               }
               else if (powerUpsIconsClock.guiTexture.pixelInset.y > 0 && powerUpsIconsClock.guiTexture.pixelInset.x < Screen.width)
               {
                 joyY = 4;
               }
               reloadButton.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 1f);
             }
             else if (joyX == 5)
             {
               if (menuJoy == false)
               {
                 // On the icons, a positive vertical push steps joyY to the next on-screen icon in
                 // the order jump to clock, skipping hidden ones. A negative push steps back. If
                 // no later or earlier icon is visible, joyY stays put, but menuJoy still latches.
                 if (Input.GetAxis(buttonConfig.VAxis) > 0.9f && joyY < 4)
                 {
                   if (joyY == 1)
                   {
                     if (powerUpsIconsMagnet.guiTexture.pixelInset.y > 0 && powerUpsIconsMagnet.guiTexture.pixelInset.x < Screen.width)
                     {
                       joyY = 2;
                       menuMove();
                     }
                     else if (powerUpsIconsHelmet.guiTexture.pixelInset.y > 0 && powerUpsIconsHelmet.guiTexture.pixelInset.x < Screen.width)
                     {
                       joyY = 3;
                       menuMove();
                     }
                     else if (powerUpsIconsClock.guiTexture.pixelInset.y > 0 && powerUpsIconsClock.guiTexture.pixelInset.x < Screen.width)
                     {
                       joyY = 4;
                       menuMove();
                     }
                   }
                   else if (joyY == 2)
                   {
                     if (powerUpsIconsHelmet.guiTexture.pixelInset.y > 0 && powerUpsIconsHelmet.guiTexture.pixelInset.x < Screen.width)
                     {
                       joyY = 3;
                       menuMove();
                     }
                     else if (powerUpsIconsClock.guiTexture.pixelInset.y > 0 && powerUpsIconsClock.guiTexture.pixelInset.x < Screen.width)
                     {
                       joyY = 4;
                       menuMove();
                     }
                   }
                   else if (joyY == 3)
                   {
                     if (powerUpsIconsClock.guiTexture.pixelInset.y > 0)
                     {
                       if (powerUpsIconsClock.guiTexture.pixelInset.x < Screen.width)
                       {
                         joyY = 4;
                         menuMove();
                       }
                     }
                   }
                   menuJoy = true;
                 }
                 else if (Input.GetAxis(buttonConfig.VAxis) < -0.9f && joyY > 1)
                 {
                   if (joyY == 4)
                   {
                     if (powerUpsIconsHelmet.guiTexture.pixelInset.y > 0 && powerUpsIconsHelmet.guiTexture.pixelInset.x < Screen.width)
                     {
                       joyY = 3;
                       menuMove();
                     }
                     else if (powerUpsIconsMagnet.guiTexture.pixelInset.y > 0 && powerUpsIconsMagnet.guiTexture.pixelInset.x < Screen.width)
                     {
                       joyY = 2;
                       menuMove();
                     }
                     else if (powerUpsIconsJump.guiTexture.pixelInset.y > 0 && powerUpsIconsJump.guiTexture.pixelInset.x < Screen.width)
                     {
                       joyY = 1;
                       menuMove();
                     }
                   }
                   else if (joyY == 3)
                   {
                     if (powerUpsIconsMagnet.guiTexture.pixelInset.y > 0 && powerUpsIconsMagnet.guiTexture.pixelInset.x < Screen.width)
                     {
                       joyY = 2;
                       menuMove();
                     }
                     else if (powerUpsIconsJump.guiTexture.pixelInset.y > 0 && powerUpsIconsJump.guiTexture.pixelInset.x < Screen.width)
                     {
                       joyY = 1;
                       menuMove();
                     }
                   }
                   else if (joyY == 2)
                   {
                     if (powerUpsIconsJump.guiTexture.pixelInset.y > 0)
                     {
                       if (powerUpsIconsJump.guiTexture.pixelInset.x < Screen.width)
                       {
                         joyY = 1;
                         menuMove();
                       }
                     }
                   }
                   menuJoy = true;
                 }
               }
                 
               // The selected icon is tinted with blue 0.25. The action handler below finds the
               // selected icon by testing for that exact blue value rather than by reading joyY.
               if (joyY == 1)
               {
                 if (powerUpsIconsJump.guiTexture.pixelInset.y > 0)
                 {
                   powerUpsIconsJump.guiTexture.color = new Color(0.5f, 0.4f, 0.25f, 1f);
                 }
               }
               else if (joyY == 2)
               {
                 if (powerUpsIconsMagnet.guiTexture.pixelInset.y > 0)
                 {
                   powerUpsIconsMagnet.guiTexture.color = new Color(0.5f, 0.4f, 0.25f, 1f);
                 }
               }
               else if (joyY == 3)
               {
                 if (powerUpsIconsHelmet.guiTexture.pixelInset.y > 0)
                 {
                   powerUpsIconsHelmet.guiTexture.color = new Color(0.5f, 0.4f, 0.25f, 1f);
                 }
               }
               else if (joyY == 4)
               {
                 if (powerUpsIconsClock.guiTexture.pixelInset.y > 0)
                 {
                   powerUpsIconsClock.guiTexture.color = new Color(0.5f, 0.4f, 0.25f, 1f);
                 }
               }
             }
             
             if (Input.GetKeyDown(buttonConfig.bAction))
             {
               // A cheat box can be checked only if it is unchecked (z 0.25) and either mode 52
               // applies with fewer than 2 already checked, or mode 17 applies with no limit.
               // Unchecking is always allowed. For example, in mode 52 with two boxes checked, a
               // third press calls menuError.
               if (joyX == 1 && cheatsAvailable > 0)
               {
                 GameObject aa = GameObject.Find("cheatCheck"+cheatID[joyY]);
                 if (ObscuredPrefs.GetInt(StaticScript.shopItems[16]) % StaticScript.randGlobal != 0)
                 {
                   StaticScript.error("183");
                 }
                 int i = ObscuredPrefs.GetInt(StaticScript.shopItems[16]) / StaticScript.randGlobal;
                 if (aa.transform.position.z == 0.25f && ((i-16 == 52 && ileZaznaczone < 2) || (i-16 == 17)))
                 {
                   aa.guiTexture.texture = cheatCheckON.guiTexture.texture;
                   aa.transform.position = new Vector3(aa.transform.position.x, aa.transform.position.y, 0.26f);
                   ileZaznaczone++;
                   menuClick();
                 }
                 else if (aa.transform.position.z == 0.26f)
                 {
                     aa.guiTexture.texture = cheatCheckOFF.guiTexture.texture;
                     aa.transform.position = new Vector3(aa.transform.position.x, aa.transform.position.y, 0.25f);
                     ileZaznaczone--;
                     menuClick();
                 }
                 else
                 {
                   menuError();
                 }
               }
               else if (joyX == 2)
               {
                 // Leaving for the main menu first runs updateCheats and
                 // StaticScript.sumJumpsBlocks. It then starts the step 22 timer.
                 updateCheats();
                 StaticScript.sumJumpsBlocks();

                 finishSceneTimer = Time.realtimeSinceStartup;
                 pauseStep = 22;
               }
               else if (joyX == 3)
               {
                 pauseStep = 25;
               }
               else if (joyX == 4)
               {
                 // Reloading freezes the player (no movement, zero gravity, zero velocity,
                 // animator off) and sends cameraFreeze to the main camera. timeScale goes back to
                 // 1 before kurtyna is called with the time since level load.
                 menuExit();

                 playerScript.grantMovingPermission(false);
                 player.rigidbody2D.gravityScale = 0f;
                 player.rigidbody2D.velocity = Vector2.zero;
                 player.GetComponent<Animator>().enabled = false;
                 //bugfix#069 camera blocked
                 Camera.main.SendMessage("cameraFreeze");

                 Time.timeScale = 1;
                   
                 updateCheats();
                 StaticScript.sumJumpsBlocks();
                 kurtyna(Time.timeSinceLevelLoad);
               }
               else if (joyX == 5)
               {
                 // A power-up is spent only if its counter text parses above 0, or puCheat is set.
                 // The jump needs extraJumpGUI hidden and the helmet needs the helmet object
                 // inactive; magnet and clock always start a 10-unit effect. pausePowerUps counts
                 // each use for the commit on exit. A refusal here makes no sound, unlike the key
                 // paths.
                 if (powerUpsIconsJump.guiTexture.color.b == 0.25f)
                 {
                   if (int.Parse(pausePowerUpsCounterJump.guiText.text) > 0 || puCheat == true)
                   {
                     if (extraJumpGUI.guiTexture.enabled == false)
                     {
                       playerScript.addExtraJump();
                       extraJumpMsg(true);
                       jumpFromPowerUp = true;
                       powerUpCounterUpdate("jump");
                       pausePowerUps[0]++;
                       menuPU();
                     }
                   }
                 }
                 else if (powerUpsIconsMagnet.guiTexture.color.b == 0.25f)
                 {
                   if (int.Parse(pausePowerUpsCounterMagnet.guiText.text) > 0 || puCheat == true)
                   {
                     startExtraMagnet(10f);
                     powerUpCounterUpdate("magnet");
                     pausePowerUps[1]++;
                     menuPU();
                   }
                 }
                 else if (powerUpsIconsHelmet.guiTexture.color.b == 0.25f)
                 {
                   if (int.Parse(pausePowerUpsCounterHelmet.guiText.text) > 0 || puCheat == true)
                   {
                     if (helmet.activeSelf == false)
                     {
                       playerScript.addHelmet();
                       helmetFromPowerUp = true;
                       powerUpCounterUpdate("helmet");
                       pausePowerUps[2]++;
                       menuPU();
                     }
                   }
                 }
                 else if (powerUpsIconsClock.guiTexture.color.b == 0.25f)
                 {
                   if (int.Parse(pausePowerUpsCounterClock.guiText.text) > 0 || puCheat == true)
                   {
                     startBulletTimePu(10f);
                     powerUpCounterUpdate("clock");
                     pausePowerUps[3]++;
                     menuPU();
                   }
                 }
               }
             }
             #endregion joyPauseClick
             
             //KEY CONTROLS FOR PAUSE MENU
             if (Input.GetKeyDown(buttonConfig.bRestart)) //Reload level
             {
               // The reload key runs the same sequence as the joystick reload, except that
               // menuExit is called last rather than first.
               playerScript.grantMovingPermission(false);
               player.rigidbody2D.gravityScale = 0f;
               player.rigidbody2D.velocity = Vector2.zero;
               player.GetComponent<Animator>().enabled = false;
               //bugfix#069 camera blocked
               Camera.main.SendMessage("cameraFreeze");

               Time.timeScale = 1;
                 
               updateCheats();
               StaticScript.sumJumpsBlocks();
               kurtyna(Time.timeSinceLevelLoad);
               menuExit();
             }
             else if (Input.GetKeyDown(buttonConfig.bExtraJumpPU)) //Activate extra jump
             {
               // Each power-up key applies the same spend rules as the joystick path. Each
               // refusal, whether from an empty counter or an effect already active, calls
               // menuError.
               if (int.Parse(pausePowerUpsCounterJump.guiText.text) > 0 || puCheat == true)
               {
                 if (extraJumpGUI.guiTexture.enabled == false)
                 {
                   playerScript.addExtraJump();
                   extraJumpMsg(true);
                   jumpFromPowerUp = true;
                   powerUpCounterUpdate("jump");
                   pausePowerUps[0]++;
                   menuPU();
                 }
                 else
                 {
                   menuError();
                 }
               }
               else
               {
                 menuError();
               }
             }
             else if (Input.GetKeyDown(buttonConfig.bMagnetPU)) //Activate extra magnet
             {
               // The magnet has no check for an effect already running, so every press spends
               // another one and starts startExtraMagnet(10f) again. The slow-motion key below
               // behaves the same way with startBulletTimePu.
               if (int.Parse(pausePowerUpsCounterMagnet.guiText.text) > 0 || puCheat == true)
               {
                 startExtraMagnet(10f);
                 powerUpCounterUpdate("magnet");
                 pausePowerUps[1]++;
                 menuPU();
               }
               else
               {
                 menuError();
               }
             }
             else if (Input.GetKeyDown(buttonConfig.bHelmetPU)) //Activate extra helmet
             {
               if (int.Parse(pausePowerUpsCounterHelmet.guiText.text) > 0 || puCheat == true)
               {
                 if (helmet.activeSelf == false)
                 {
                   playerScript.addHelmet();
                   helmetFromPowerUp = true;
                   powerUpCounterUpdate("helmet");
                   pausePowerUps[2]++;
                   menuPU();
                 }
                 else
                 {
                   menuError();
                 }
               }
               else
               {
                 menuError();
               }
             }
             else if (Input.GetKeyDown(buttonConfig.bSloMoPU)) //Activate slo-mo
             {
                 if (int.Parse(pausePowerUpsCounterClock.guiText.text) > 0 || puCheat == true)
                 {
                   startBulletTimePu(10f);
                   powerUpCounterUpdate("clock");
                   pausePowerUps[3]++;
                   menuPU();
                 }
                 else
                 {
                   menuError();
                 }
             }
             
             //PAUSE MENU TOUCH IMPUT
             //PAUSE MENU CHEAT PANEL LISTENER
             for (int i = 0; i < Input.touchCount; i++)
             {
               //FINGERS OVER BUTTONS
               if (Input.GetTouch(i).position.x > menuButton.guiTexture.pixelInset.x)
               {
                 // Any touch phase over a button swaps in its pressed texture: buttons 1, 11 and 3
                 // in place of 0, 10 and 2. The hit test checks left, right and top only; the
                 // buttons sit at the bottom edge at y -height/48, so no bottom bound is tested.
                 if (Input.GetTouch(i).position.x < menuButton.guiTexture.pixelInset.x + menuButton.guiTexture.pixelInset.width)
                 {
                   if (Input.GetTouch(i).position.y < menuButton.guiTexture.pixelInset.y + menuButton.guiTexture.pixelInset.height)
                   {
                     menuButton.guiTexture.texture = buttons[1];
                   }
                 }
               }
               if (Input.GetTouch(i).position.x > settingsButton.guiTexture.pixelInset.x)
               {
                 if (Input.GetTouch(i).position.x < settingsButton.guiTexture.pixelInset.x + settingsButton.guiTexture.pixelInset.width)
                 {
                   if (Input.GetTouch(i).position.y < settingsButton.guiTexture.pixelInset.y + settingsButton.guiTexture.pixelInset.height)
                   {
                     settingsButton.guiTexture.texture = buttons[11];
                   }
                 }
               }
               if (Input.GetTouch(i).position.x > reloadButton.guiTexture.pixelInset.x)
               {
                 if (Input.GetTouch(i).position.x < reloadButton.guiTexture.pixelInset.x + reloadButton.guiTexture.pixelInset.width)
                 {
                   if (Input.GetTouch(i).position.y < reloadButton.guiTexture.pixelInset.y + reloadButton.guiTexture.pixelInset.height)
                   {
                     reloadButton.guiTexture.texture = buttons[3];
                   }
                 }
               }
               
               // Button and icon actions fire only when a touch ends, so a finger sliding across
               // the menu triggers nothing until it is lifted.
               if (Input.GetTouch(i).phase == TouchPhase.Ended)
               {
                 // An icon hit needs x right of the icon's left edge, and y between 10% of its
                 // height and its top. Hidden icons rest at x = Screen.width, where no touch can
                 // land.
                 if (Input.GetTouch(i).position.x > powerUpsIconsJump.guiTexture.pixelInset.x)
                 {
                   if (Input.GetTouch(i).position.y < powerUpsIconsJump.guiTexture.pixelInset.y + powerUpsIconsJump.guiTexture.pixelInset.height)
                   {
                     if (Input.GetTouch(i).position.y > powerUpsIconsJump.guiTexture.pixelInset.y + (powerUpsIconsJump.guiTexture.pixelInset.height*0.1f))
                     {
                       if (int.Parse(pausePowerUpsCounterJump.guiText.text) > 0 || puCheat == true)
                       {
                         if (extraJumpGUI.guiTexture.enabled == false)
                         {
                           playerScript.addExtraJump();
                           extraJumpMsg(true);
                           jumpFromPowerUp = true;
                           powerUpCounterUpdate("jump");
                           pausePowerUps[0]++;
                           menuPU();
                         }
                       }
                     }
                   }
                 }
                 if (Input.GetTouch(i).position.x > powerUpsIconsMagnet.guiTexture.pixelInset.x)
                 {
                   if (Input.GetTouch(i).position.y < powerUpsIconsMagnet.guiTexture.pixelInset.y + powerUpsIconsMagnet.guiTexture.pixelInset.height)
                   {
                     if (Input.GetTouch(i).position.y > powerUpsIconsMagnet.guiTexture.pixelInset.y + (powerUpsIconsMagnet.guiTexture.pixelInset.height*0.1f))
                     {
                       if (int.Parse(pausePowerUpsCounterMagnet.guiText.text) > 0 || puCheat == true)
                       {
                         startExtraMagnet(10f);
                         powerUpCounterUpdate("magnet");
                         pausePowerUps[1]++;
                         menuPU();
                       }
                     }
                   }
                 }
                 if (Input.GetTouch(i).position.x > powerUpsIconsHelmet.guiTexture.pixelInset.x)
                 {
                   if (Input.GetTouch(i).position.y < powerUpsIconsHelmet.guiTexture.pixelInset.y + powerUpsIconsHelmet.guiTexture.pixelInset.height)
                   {
                     if (Input.GetTouch(i).position.y > powerUpsIconsHelmet.guiTexture.pixelInset.y + (powerUpsIconsHelmet.guiTexture.pixelInset.height*0.1f))
                     {
                       if (int.Parse(pausePowerUpsCounterHelmet.guiText.text) > 0 || puCheat == true)
                       {
                         if (helmet.activeSelf == false)
                         {
                           playerScript.addHelmet();
                           helmetFromPowerUp = true;
                           powerUpCounterUpdate("helmet");
                           pausePowerUps[2]++;
                           menuPU();
                         }
                       }
                     }
                   }
                 }
                 if (Input.GetTouch(i).position.x > powerUpsIconsClock.guiTexture.pixelInset.x)
                 {
                   if (Input.GetTouch(i).position.y < powerUpsIconsClock.guiTexture.pixelInset.y + powerUpsIconsClock.guiTexture.pixelInset.height)
                   {
                     if (Input.GetTouch(i).position.y > powerUpsIconsClock.guiTexture.pixelInset.y + (powerUpsIconsClock.guiTexture.pixelInset.height*0.1f))
                     {
                       if (int.Parse(pausePowerUpsCounterClock.guiText.text) > 0 || puCheat == true)
                       {
                         startBulletTimePu(10f);
                         powerUpCounterUpdate("clock");
                         pausePowerUps[3]++;
                         menuPU();
                       }
                     }
                   }
                 }
                 
                 
                 // Releasing over the menu button starts the step 22 fade, as the joystick menu
                 // action does.
                 if (Input.GetTouch(i).position.x > menuButton.guiTexture.pixelInset.x)
                 {
                   if (Input.GetTouch(i).position.x < menuButton.guiTexture.pixelInset.x + menuButton.guiTexture.pixelInset.width)
                   {
                     if (Input.GetTouch(i).position.y < menuButton.guiTexture.pixelInset.y + menuButton.guiTexture.pixelInset.height)
                     {
                       updateCheats();
                       StaticScript.sumJumpsBlocks();

                       finishSceneTimer = Time.realtimeSinceStartup;
                       pauseStep = 22;
                     }
                   }
                 }
                 if (Input.GetTouch(i).position.x > settingsButton.guiTexture.pixelInset.x)
                 {
                   if (Input.GetTouch(i).position.x < settingsButton.guiTexture.pixelInset.x + settingsButton.guiTexture.pixelInset.width)
                   {
                     if (Input.GetTouch(i).position.y < settingsButton.guiTexture.pixelInset.y + settingsButton.guiTexture.pixelInset.height)
                     {
                       pauseStep = 25;
                     }
                   }
                 }
                 if (Input.GetTouch(i).position.x > reloadButton.guiTexture.pixelInset.x)
                 {
                   if (Input.GetTouch(i).position.x < reloadButton.guiTexture.pixelInset.x + reloadButton.guiTexture.pixelInset.width)
                   {
                     if (Input.GetTouch(i).position.y < reloadButton.guiTexture.pixelInset.y + reloadButton.guiTexture.pixelInset.height)
                     {
                       // Releasing over reload freezes the player and camera the same way as the
                       // key path, with menuExit called last.
                       playerScript.grantMovingPermission(false);

                       player.rigidbody2D.gravityScale = 0f;
                       player.rigidbody2D.velocity = Vector2.zero;
                       player.GetComponent<Animator>().enabled = false;
                       //bugfix#069 camera blocked
                       Camera.main.SendMessage("cameraFreeze");
                       Time.timeScale = 1;
                     
                       updateCheats();
                       StaticScript.sumJumpsBlocks();
                       kurtyna(Time.timeSinceLevelLoad);
                       menuExit();
                     }
                   }
                 }

                 // The checkbox column spans x = width*270/800 to 360/800, which surrounds the
                 // boxes placed at 290/800. The panel's scroll offset, the group's y in screen
                 // heights times Screen.height, is added to each box's inset y before the vertical
                 // test.
                 if (Input.GetTouch(i).position.x > Screen.width*270/800)
                 {
                   if (Input.GetTouch(i).position.x < Screen.width*360/800)
                   {
                     for (int n = 0; n < cheatsAvailable; n++)
                     {
                       GameObject aa = GameObject.Find("cheatCheck"+cheatID[n]);
                       float cheatBoxPos = cheatBoxGroup.transform.position.y*Screen.height;
                       if (Input.GetTouch(i).position.y > cheatBoxPos + aa.guiTexture.pixelInset.y)
                       {
                         if (Input.GetTouch(i).position.y < cheatBoxPos + aa.guiTexture.pixelInset.y + aa.guiTexture.pixelInset.height)
                         {
                           // The same checks on shopItems[16] and the same toggle rules as the
                           // joystick path apply here.
                           int rand = StaticScript.randGlobal;
                           if (ObscuredPrefs.GetInt(StaticScript.shopItems[16]) % rand != 0)
                           {
                             StaticScript.error("183");
                           }
                           int i2 = ObscuredPrefs.GetInt(StaticScript.shopItems[16]) / rand;
                           if (aa.transform.position.z == 0.25f && ((i2-16 == 52 && ileZaznaczone < 2) || (i2-16 == 17)))
                           {
                             aa.guiTexture.texture = cheatCheckON.guiTexture.texture;
                             aa.transform.position = new Vector3(aa.transform.position.x, aa.transform.position.y, 0.26f);
                             ileZaznaczone++;
                             menuClick();
                           }
                           else if (aa.transform.position.z == 0.26f)
                           {
                             aa.guiTexture.texture = cheatCheckOFF.guiTexture.texture;
                             aa.transform.position = new Vector3(aa.transform.position.x, aa.transform.position.y, 0.25f);
                             ileZaznaczone--;
                             menuClick();
                           }
                           else
                           {
                             menuError();
                           }
                         }
                       }
                     }
                   }
                 }
               }
               
               // Dragging in the left 250/800 of the screen scrolls the cheat panel by
               // deltaPosition.y/50, but only when there are more than 4 cheats. Scrolling is
               // clamped to 0..0.14*(cheats-4); for example, 7 cheats allow up to 0.42. Clamping
               // also sets the group's x and z to 0.
               if (Input.GetTouch(i).phase == TouchPhase.Moved)
               {
                 if (Input.GetTouch(i).position.x < Screen.width*250/800)
                 {
                   if (cheatsAvailable > 4)
                   {
                     cheatBoxGroup.transform.position += new Vector3(0, Input.GetTouch(i).deltaPosition.y/50, 0);
                     if (cheatBoxGroup.transform.position.y < 0)
                     {
                       cheatBoxGroup.transform.position = new Vector3(0, 0, 0);
                     }
                     if (cheatBoxGroup.transform.position.y > 0.14f*(cheatsAvailable-4))
                     {
                       cheatBoxGroup.transform.position = new Vector3(0, 0.14f*(cheatsAvailable-4), 0);
                     }
                   }
                 }
               }
             }
             //PAUSE MENU TOUCH IMPUT
          }
          
          if (pauseStep == 22) //refreshing scene on level finish
          {
              // count reaches 1 after 0.25 s. The level and stage are stored in StaticScript on
              // every call; levelWorld is cast to byte. The main menu loads once kurtynaOut
              // reports true for the current count.
              float count = (Time.realtimeSinceStartup-finishSceneTimer)/0.25f;
              StaticScript.levelExit = (byte)levelWorld;
              StaticScript.levelExitStage = levelStage;
              if (kurtynaOut(count))
              {
                  Time.timeScale = 1;
                  Application.LoadLevel("mainMenu");
              }
          }
          
          if (pauseStep == 25)
          {
            // levelSettings runs each call until it returns true. The menu then goes back to step
            // 0, and music returns to the half volume used while paused.
            if (settingsScript.levelSettings(gameMusic))
            {
              pauseStep = 0;
              gameMusic.volume = StaticScript.musicVol/2;
            }
          }
        }
      }

      // Not an else, so a call that leaves pauseScreenExit true enters this closing branch, which
      // runs its slide-out on every call.
      if (pauseScreenExit == true)
      {
        // In cheat mode nothing is committed. The pad is restored from padX, padY, padW and padH,
        // and the slide-out proceeds as step 1.
        if (pauseStep == 0 && puCheat == true)
        {
          pad.guiTexture.enabled = true;
          float tempX = PlayerPrefs.GetFloat("padX");
          float tempY = PlayerPrefs.GetFloat("padY");
          float tempW = PlayerPrefs.GetFloat("padW");
          float tempH = PlayerPrefs.GetFloat("padH");
          pad.guiTexture.pixelInset = new Rect(tempX, tempY, tempW, tempH);
          pauseStep = 1;
          menuSwish();
        }
        if (pauseStep == 0 && puCheat == false)
        {
          // menuSwish plays only while the pad is still hidden from the entry animation. Once the
          // pad is re-enabled just below, later calls at step 0 skip it.
          if (pad.guiTexture.enabled == false)
          {
            menuSwish();
          }
          pad.guiTexture.enabled = true;
          float tempX = PlayerPrefs.GetFloat("padX");
          float tempY = PlayerPrefs.GetFloat("padY");
          float tempW = PlayerPrefs.GetFloat("padW");
          float tempH = PlayerPrefs.GetFloat("padH");
          pad.guiTexture.pixelInset = new Rect(tempX, tempY, tempW, tempH);
          // p flags which power-ups were used during this pause and a holds how many times each
          // was used. For example, two magnets and one clock give p = {false, true, false, true}
          // and a = {0, 2, 0, 1}.
          bool[] p = new bool[4];

          for (int i = 0; i < 4; i++)
          {
            if (pausePowerUps[i] > 0)
            {
              p[i] = true;
            }
          }

          int[] a = new int[4]{pausePowerUps[0], pausePowerUps[1],
                               pausePowerUps[2], pausePowerUps[3]};
          // updateValues is called only when something was used. The counts are cleared and the
          // step advanced only when it returns true; otherwise the same commit runs again on the
          // next call. With nothing used, pauseStep stays 0 and this block only reapplies the pad
          // rectangle each call.
          if (p[0] || p[1] || p[2] || p[3])
          {
            if (StaticScript.updateValues("shop-", null, null, p, a, 0))
            {
              pausePowerUps[0] = 0;
              pausePowerUps[1] = 0;
              pausePowerUps[2] = 0;
              pausePowerUps[3] = 0;
              pauseStep = 1;
            }
          }
        }
        // The slide-out runs on every exit call, whatever pauseStep holds, and is timed from
        // pauseTimer with the same scale of 10 per second. It plays in reverse order: reload
        // leaves first, then settings half a tenth later, then menu. The tint and bars fade
        // between count 2 and 3.
        float count = (Time.realtimeSinceStartup-pauseTimer) * 10;
        gameMusic.volume = Mathf.Lerp(StaticScript.musicVol/2, StaticScript.musicVol, count);
        pad.guiTexture.color = Color.Lerp(new Color(pad.guiTexture.color.r, pad.guiTexture.color.g, pad.guiTexture.color.b, 0f), new Color(pad.guiTexture.color.r, pad.guiTexture.color.g, pad.guiTexture.color.b, (PlayerPrefs.GetInt("padAlpha"))/200.0f), count);
        pauseTint.guiTexture.color = new Color(0, 0, 0, Mathf.Lerp(0.3f, 0f, count-2));
        pauseMenuBars.guiTexture.color = new Color(pauseMenuBars.guiTexture.color.r, pauseMenuBars.guiTexture.color.g, pauseMenuBars.guiTexture.color.b, Mathf.Lerp(0.5f, 0f, count-2));
        menuButton.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*390/800, Screen.width, count-1), -Screen.height/48, Screen.width*130/800, Screen.height/4.8f);
        settingsButton.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*525/800, Screen.width, count-0.5f), -Screen.height/48, Screen.width*130/800, Screen.height/4.8f);
        reloadButton.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*660/800, Screen.width, count), -Screen.height/48, Screen.width*130/800, Screen.height/4.8f);
        // The power-up box slides out to the right edge starting at count 1.33 and keeps its
        // current height.
        pausePowerUpsBox.guiTexture.pixelInset = new Rect(Mathf.Lerp(powerUpHorizontalPos, Screen.width, count-1.33f), pausePowerUpsBox.guiTexture.pixelInset.y, Screen.height*300/480, Screen.height*350/480);
        // Only icons whose counters were enabled slide out, staggered so that clock leaves first
        // and jump last. The other icons keep their current inset.
        if (pausePowerUpsCounterJump.guiText.enabled == true)
        {
          powerUpsIconsJump.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*720/800, Screen.width, count-1), powerUpsIconsJump.guiTexture.pixelInset.y, Screen.height*80/480, Screen.height*80/480);
        }
        if (pausePowerUpsCounterMagnet.guiText.enabled == true)
        {
          powerUpsIconsMagnet.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*720/800, Screen.width, count-0.66f), powerUpsIconsMagnet.guiTexture.pixelInset.y, Screen.height*80/480, Screen.height*80/480);
        }
        if (pausePowerUpsCounterHelmet.guiText.enabled == true)
        {
          powerUpsIconsHelmet.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*720/800, Screen.width, count-0.33f), powerUpsIconsHelmet.guiTexture.pixelInset.y, Screen.height*80/480, Screen.height*80/480);
        }
        if (pausePowerUpsCounterClock.guiText.enabled == true)
        {
          powerUpsIconsClock.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width*720/800, Screen.width, count), powerUpsIconsClock.guiTexture.pixelInset.y, Screen.height*80/480, Screen.height*80/480);
        }
        levelTitle.transform.position = new Vector3(Mathf.Lerp(0.23f, -0.3f, count-1), 0.99f, 1);
				
				//send offscreen so there are no leftovers after game is resumed
				if (powerUpsIconsJump.guiTexture.pixelInset.x != Screen.width*720/800)
				{
				  // Each counter drops to y -99 as soon as its icon leaves its resting x. This
				  // stops it from lingering while the icon slides away.
				  pausePowerUpsCounterJump.transform.position = new Vector3(0.875f, -99, 1);
				}
				if (powerUpsIconsMagnet.guiTexture.pixelInset.x != Screen.width*720/800)
				{
				  pausePowerUpsCounterMagnet.transform.position = new Vector3(0.875f, -99, 1);
				}
				if (powerUpsIconsHelmet.guiTexture.pixelInset.x != Screen.width*720/800)
				{
				  pausePowerUpsCounterHelmet.transform.position = new Vector3(0.875f, -99, 1);
				}
				if (powerUpsIconsClock.guiTexture.pixelInset.x != Screen.width*720/800)
				{
				  pausePowerUpsCounterClock.transform.position = new Vector3(0.875f, -99, 1);
				}
        
        // The cheat panel and its background slide down from the height each case reached on entry
        // to -1 over count/2, i.e. within the first 0.2 s.
        if (cheatsAvailable > 0)
        {
          if (cheatsAvailable == 1)
          {
            cheatBox.guiTexture.pixelInset = new Rect(0, Mathf.Lerp(-Screen.height*225/480, -Screen.height*500/480, count/2), Screen.width*5/8, Screen.height*480/480);
            cheatBoxGroup.transform.position = new Vector3(0, Mathf.Lerp(-0.41f, -1, count/2), 0f);
                 
          }
          else if (cheatsAvailable == 2)
          {
            cheatBox.guiTexture.pixelInset = new Rect(0, Mathf.Lerp(-Screen.height*120/480, -Screen.height*500/480, count/2), Screen.width*5/8, Screen.height*480/480);
            cheatBoxGroup.transform.position = new Vector3(0, Mathf.Lerp(-0.19f, -1, count/2), 0f);
          }
          else if (cheatsAvailable >= 3)
          {
            cheatBox.guiTexture.pixelInset = new Rect(0, Mathf.Lerp(0, -Screen.height*500/480, count/2), Screen.width*5/8, Screen.height*480/480);
            cheatBoxGroup.transform.position = new Vector3(0, Mathf.Lerp(0, -1, count/2), 0f);
          }
        }
        else
        {
          cheatBox.guiTexture.pixelInset = new Rect(0, Mathf.Lerp(-Screen.height*351/480, -Screen.height*500/480, count/2), Screen.width*5/8, Screen.height*480/480);
          cheatBoxGroup.transform.position = new Vector3(0, Mathf.Lerp(0, -1, count/2), 0f);
        }
        
        // The tint alpha reaches exactly 0 once count - 2 >= 1, since Lerp clamps t and returns
        // its end value, i.e. 0.3 s after pauseTimer. At that point everything is hidden and the
        // pause state is cleared.
        if (pauseTint.guiTexture.color.a == 0)
        {
          pauseTint.guiTexture.enabled = false;
          pauseMenuBars.guiTexture.enabled = false;
          pausePowerUpsBox.guiTexture.enabled = false;
		  cheatBox.guiTexture.enabled = false;
          powerUpsIconsClock.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
          powerUpsIconsHelmet.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
          powerUpsIconsJump.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
          powerUpsIconsMagnet.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
          powerUpsIconsClock.guiTexture.enabled = false;
          powerUpsIconsHelmet.guiTexture.enabled = false;
          powerUpsIconsJump.guiTexture.enabled = false;
          powerUpsIconsMagnet.guiTexture.enabled = false;
          pausePowerUpsCounterJump.guiText.enabled = false;
          pausePowerUpsCounterMagnet.guiText.enabled = false;
          pausePowerUpsCounterHelmet.guiText.enabled = false;
          pausePowerUpsCounterClock.guiText.enabled = false;
          // Checkbox colours are restored to idle here, because the joystick highlight may have
          // left one row darkened.
          if (cheatsAvailable > 0)
          {
            for (int n = 0; n < cheatsAvailable; n++)
            {
              GameObject aa = GameObject.Find("cheatCheck"+cheatID[n]);
              aa.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
            }
          }
          // resetCheats runs before the panel is deactivated. Time then resumes at normal speed.
          resetCheats();
          cheatBoxGroup.SetActive(false);
          Time.timeScale = 1;
          pauseScreen = false;
          pauseScreenExit = false;
          pauseScreenComplete = false;
          pauseStep = 0;
          // joyX 0 makes the first sideways push on the next pause land on the menu button. joyY
          // returns to 1, the jump icon slot.
          joyX = 0;
          joyY = 1;
        }
      }
    }
#endregion pauseLevel
}
