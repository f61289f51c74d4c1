/*
 * Runs the achievement-unlock display and keeps the corner coin counter laid out.
 * checkAchievements is a state machine on missionCheckState: at 99 it picks the first unearned
 * mission whose condition holds, below 99 it animates that mission's coin into the corner through
 * missionCheckStep 0 to 4 and opens the info box, at 100 it waits for a tap or key that closes the
 * box and sets 99 again, and at 200 nothing is left to show. Awarded coins go into coinTempValue,
 * and coinCounterUpdate moves the counter text, its backing texture and the level title by how
 * many digits that value has. stopowanieTimeraOnDeath stops the level timer and any bullet time.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class _levelManager : MonoBehaviour
{
    /// <summary>
    /// Besides the dismiss check, each call does at most one scan or one animation step, so the
    /// method has to be called repeatedly for the sequence to play out. The dismiss check comes
    /// first, so closing the box and choosing the next mission happen in the same call.
    /// </summary>
    void checkAchievements()
    {
        // The box is enabled only by step 4 below, which also sets state 100, so this block is the
        // wait for dismissal. Any key press or the first touch ending closes it.
        if (infoBox.guiTexture.enabled == true)
        {
            if ((Input.touchCount>0 && Input.GetTouch(0).phase == TouchPhase.Ended) || Input.anyKeyDown)
            {
                infoTitle.guiText.enabled = false;
                infoName.guiText.enabled = false;
                infoDescription.guiText.enabled = false;
                infoBox.guiTexture.enabled = false;
                tapToContinue.guiText.enabled = false;
                // The timer labels hidden in step 4 come back here.
                levelTimeLabel.SetActive(true);
                levelBestTimeLabel.SetActive(true);
                levelTimerGUI.SetActive(true);
                infoName.GetComponent<guiTextShadow>().updateShadow(9, 0, null);
                infoDescription.GetComponent<guiTextShadow>().updateShadow(8, 0, null);
                infoTitle.GetComponent<guiTextShadow>().updateShadow(9, 0, null);
                tapToContinue.GetComponent<guiTextShadow>().updateShadow(7, 0, null);
                // Setting 99 makes the scan below run in this same call, so several achievements
                // earned together are shown one after another.
                missionCheckState = 99;
            }
        }

        if (missionCheckState == 99)
        {
            // Counts the set entries of coinX. For example, worldCoinSum 81 plus three set flags
            // gives 84, which meets the world checks below.
            int newCoins = 0;
            if (coinX[0])
                newCoins += 1;
            if (coinX[1])
                newCoins += 1;
            if (coinX[2])
                newCoins += 1;
            if (coinX[3])
                newCoins += 1;

            // The chain is tested in order and only the first match is taken. missionX[n] is set
            // in step 4, so an achievement shown once is not picked again in this scene, and every
            // branch also needs StaticScript.checkMission(n) to be false. Missions 0 to 9 pair
            // with worlds 1 to 10, each needing a world coin total of exactly 84.
            if (missionX[0]==false && levelWorld==1 && StaticScript.worldCoinSum+newCoins==84 && StaticScript.checkMission(0)==false)
            {
                missionCheckState=0; checkTimer=Time.timeSinceLevelLoad;
            }
            else if (missionX[1]==false && levelWorld==2 && StaticScript.worldCoinSum + newCoins == 84 && StaticScript.checkMission(1) == false)
            {
                missionCheckState=1; checkTimer=Time.timeSinceLevelLoad;
            }
            else if (missionX[2]==false && levelWorld==3 && StaticScript.worldCoinSum + newCoins == 84 && StaticScript.checkMission(2) == false)
            {
                missionCheckState=2; checkTimer=Time.timeSinceLevelLoad;
            }
            else if (missionX[3]==false && levelWorld==4 && StaticScript.worldCoinSum + newCoins == 84 && StaticScript.checkMission(3) == false)
            {
                missionCheckState=3; checkTimer=Time.timeSinceLevelLoad;
            }
            else if (missionX[4]==false && levelWorld==5 && StaticScript.worldCoinSum + newCoins == 84 && StaticScript.checkMission(4) == false)
            {
                missionCheckState=4; checkTimer=Time.timeSinceLevelLoad;
            }
            else if (missionX[5]==false && levelWorld==6 && StaticScript.worldCoinSum + newCoins == 84 && StaticScript.checkMission(5) == false)
            {
                missionCheckState=5; checkTimer=Time.timeSinceLevelLoad;
            }
            else if (missionX[6]==false && levelWorld==7 && StaticScript.worldCoinSum + newCoins == 84 && StaticScript.checkMission(6) == false)
            {
                missionCheckState=6; checkTimer=Time.timeSinceLevelLoad;
            }
            else if (missionX[7] == false && levelWorld == 8 && StaticScript.worldCoinSum + newCoins == 84 && StaticScript.checkMission(7) == false)
            {
                missionCheckState = 7; checkTimer = Time.timeSinceLevelLoad;
            }
            else if (missionX[8] == false && levelWorld == 9 && StaticScript.worldCoinSum + newCoins == 84 && StaticScript.checkMission(8) == false)
            {
                missionCheckState = 8; checkTimer = Time.timeSinceLevelLoad;
            }
            else if (missionX[9] == false && levelWorld == 10 && StaticScript.worldCoinSum + newCoins == 84 && StaticScript.checkMission(9) == false)
            {
                missionCheckState = 9; checkTimer = Time.timeSinceLevelLoad;
            }
            else if (missionX[10] == false && (ObscuredPrefs.GetInt("globalJumpCount")) >= 1000000 && StaticScript.checkMission(10) == false)
            {
                missionCheckState = 10; checkTimer = Time.timeSinceLevelLoad;
            }
            else if (levels50check == true && missionX[11] == false && StaticScript.checkMission(11) == false)
            {
                missionCheckState = 11; checkTimer = Time.timeSinceLevelLoad;
            }
            else if (missionX[12] == false && (ObscuredPrefs.GetInt("ileZniszczonychConcrete")) >= 1000 && StaticScript.checkMission(12) == false)
            {
                missionCheckState = 12; checkTimer = Time.timeSinceLevelLoad;
            }
            else if (missionX[13] == false && (ObscuredPrefs.GetInt("killCount")) >= 10000 && StaticScript.checkMission(13) == false)
            {
                missionCheckState = 13; checkTimer = Time.timeSinceLevelLoad;
            }
            else if (blockCheck == null && missionX[14] == false && levelWorld == 4 && levelStage == 5 && StaticScript.checkMission(14) == false)
            {
                missionCheckState = 14; checkTimer = Time.timeSinceLevelLoad;
            }
            else if (missionX[15] == false && (ObscuredPrefs.GetInt("ileZniszczonychSand")) >= 3000 && StaticScript.checkMission(15) == false)
            {
                missionCheckState = 15; checkTimer = Time.timeSinceLevelLoad;
            }
            else if (missionX[16] == false && StaticScript.rocketsColidedAchiv == true && StaticScript.checkMission(16) == false)
            {
                missionCheckState = 16; checkTimer = Time.timeSinceLevelLoad;
            }
            else if (impossibruCheck == true && missionX[17] == false && StaticScript.checkMission(17) == false)
            {
                missionCheckState = 17; checkTimer = Time.timeSinceLevelLoad;
            }
            else if (StaticScript.terminalVelocityAchiv == true && missionX[18] == false && StaticScript.checkMission(18) == false)
            {
                missionCheckState = 18; checkTimer = Time.timeSinceLevelLoad;
            }
            else if (StaticScript.speedLimitAchiv == true && missionX[19] == false && StaticScript.checkMission(19) == false)
            {
                missionCheckState = 19; checkTimer = Time.timeSinceLevelLoad;
            }
            else if (missionX[20] == false && levelWorld == 5 && levelStage == 21 && StaticScript.checkMission(20) == false)
            {
                missionCheckState = 20; checkTimer = Time.timeSinceLevelLoad;
            }
            else if (missionX[21] == false && levelWorld == 10 && levelStage == 21 && StaticScript.checkMission(21) == false)
            {
                missionCheckState = 21; checkTimer = Time.timeSinceLevelLoad;
            }
            else
            {
                // 200 is neither 99 nor below 99, so later calls only run the dismiss check until
                // something sets the state again.
                missionCheckState = 200; checkTimer = Time.timeSinceLevelLoad; return;
            }
        }
        else if (missionCheckState < 99)
        {
            // Steps run one per call. Step 1 may last many calls while the box scrolls, and step 3
            // lasts until its quarter second has passed.
            switch (missionCheckStep)
            {
                case 0:
                    // Objects are found by a name built from the mission index, e.g. state 3 finds
                    // "mission3" and "missionCoin3". If the coin object is missing, the next line
                    // fails with a null reference.
                    missionObject = GameObject.Find("mission" + missionCheckState);
                    coinObject = GameObject.Find("missionCoin" + missionCheckState);
                    // The coin's current pixel position is the start point of the flight in step
                    // 3.
                    missionCheckCoinPosition = new Vector2(coinObject.guiTexture.pixelInset.x, coinObject.guiTexture.pixelInset.y);
                    missionCheckStep = 1;
                    break;
                case 1:
                    // A mission row below 0.40 of the screen height scrolls missionBox up by 0.05
                    // per call until it reaches 0.1 × (missions.Length − 7); with 22 missions that
                    // limit is 1.5. Float steps can overshoot it, so the position is clamped to
                    // the limit when step 2 is entered.
                    if (missionObject.transform.position.y < 0.40f)
                    {
                        if (missionBox.transform.position.y < (0.1f*(StaticScript.missions.Length-7))) { missionBox.transform.position = missionBox.transform.position + new Vector3(0.0f, 0.05f, 0.0f); }
                        else { missionCheckStep = 2; checkTimer = Time.timeSinceLevelLoad; if (missionBox.transform.position.y > (0.1f * (StaticScript.missions.Length - 7))) { missionBox.transform.position = new Vector3(missionBox.transform.position.x, (0.1f * (StaticScript.missions.Length - 7)), missionBox.transform.position.z); } }
                    }
                    else { missionCheckStep = 2; checkTimer = Time.timeSinceLevelLoad; if (missionBox.transform.position.y > (0.1f * (StaticScript.missions.Length - 7))) { missionBox.transform.position = new Vector3(missionBox.transform.position.x, (0.1f * (StaticScript.missions.Length - 7)), missionBox.transform.position.z); } }
                    break;

                case 2:
                    // Raising z to 2 draws the flying coin in front of the other GUI textures.
                    coinObject.transform.position = new Vector3(coinObject.transform.position.x, coinObject.transform.position.y, 2);
                    // The target is the corner coin's position minus the box's scroll in pixels.
                    // For example, a box at y 0.5 on a 480-pixel-high screen subtracts 240.
                    cornerCoinPosition = new Vector2(coinInTheCorner.guiTexture.pixelInset.x, coinInTheCorner.guiTexture.pixelInset.y - (Screen.height * missionBox.transform.position.y));
                    menuSwish();
                    checkTimer = Time.timeSinceLevelLoad;
                    missionCheckStep = 3;
                    break;
                case 3:
                    // fracc runs from 0 to 1 over 0.25 s of level time, e.g. 0.1 s after step 2
                    // gives 0.4. Mathf.Lerp clamps it, so later frames draw at the target.
                    float fracc = (Time.timeSinceLevelLoad - checkTimer)*(1.0f/0.25f);
                    // The size shrinks from Screen.width/17, an integer division, to the corner
                    // coin's height.
                    iconScale = Mathf.Lerp(Screen.width/17, coinInTheCorner.guiTexture.pixelInset.height, fracc);
                    coinObject.guiTexture.pixelInset = new Rect(Mathf.Lerp(missionCheckCoinPosition.x, cornerCoinPosition.x, fracc), Mathf.Lerp(missionCheckCoinPosition.y, cornerCoinPosition.y, fracc), iconScale, iconScale);
                    // Once fracc passes 1 the coin has already been drawn at the corner. It is
                    // parked at x −500, off screen, and step 4 runs on the next call.
                    if (fracc > 1)
                    {
                        menuCoin(false);
                        missionCheckStep = 4;
                        coinObject.guiTexture.pixelInset = new Rect(-500.0f, 0, iconScale, iconScale);
                    }
                    break;

                // Opens the panel, credits the reward and moves to state 100, where only the
                // dismiss check above acts until the player taps.
                case 4:
                     ///info box
                    infoBox.guiTexture.pixelInset = new Rect(Screen.width / 2.05f, Screen.height / 5.3f, Screen.width / 2.05f, Screen.height / 1.65f);
                    infoBox.guiTexture.enabled=true;
                    //tytul
                    infoTitle.transform.position = new Vector3(0.731f,0.76f,2.1f); infoTitle.guiText.fontSize = Screen.height/12; infoTitle.guiText.lineSpacing=4.59f; infoTitle.guiText.text=".achievement unlocked.\n "; infoTitle.guiText.enabled=true;
                    //nazwa misji
                    infoName.transform.position = new Vector3(0.731f,0.62f,2.1f); infoName.guiText.fontSize = Screen.width/15; infoName.guiText.text=StaticScript.missions[missionCheckState]; infoName.guiText.enabled=true; infoName.GetComponent<guiTextShadow>().updateShadow(9,0,null);                    
                    //opis misji
                    infoDescription.transform.position = new Vector3(0.731f,0.43f,2.1f); infoDescription.guiText.fontSize = Screen.height/13; infoDescription.guiText.lineSpacing=0.86f; infoDescription.guiText.text=StaticScript.missionsDescriptions[missionCheckState]; infoDescription.guiText.enabled=true; infoDescription.GetComponent<guiTextShadow>().updateShadow(8,0,null);

                    // Marks the mission as shown so that the rescan after dismissal moves on to
                    // the next one.
                    missionX[missionCheckState] = true;
                    // The mission's value is added to coinTempValue and the counter is laid out
                    // again right away, then the title is rewritten to show the amount.
                    int coinz = StaticScript.getMissionValue(missionCheckState);
                    coinTempValue += coinz;
                    coinCounterUpdate();
                    coinCounter.GetComponent<guiTextShadow>().updateShadow(0,0,null);
                    infoTitle.guiText.text = ".achievement unlocked.\n+" + coinz + "`"; infoTitle.GetComponent<guiTextShadow>().updateShadow(9, 0, null);

                    ///tap to continue
                    tapToContinue.transform.position = new Vector3(0.55f, 0.18f, 2.0f); 
                    tapToContinue.guiText.color = new Color(0.93f, 0.66f, 0.40f, 1.0f); 
                    tapToContinue.guiText.fontSize = (int)(Screen.width / 15.38f); 
                    tapToContinue.guiText.enabled = true;
                    tapToContinue.GetComponent<guiTextShadow>().updateShadow(7, 0, null);

                    //SPRAWDZENIE PODLACZENIA GPGS I WRZUCANIA AKHIEWMENTU DO GOOGLE PLAY
                    if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED)
                    {
                        // Reporting happens only while connected. The id comes from
                        // StaticScript.missionsID at the same index, so that array must line up
                        // with missions.
                        SA_Singleton<GooglePlayManager>.instance.reportAchievement(StaticScript.missionsID[missionCheckState]);
                    }
                    // The step goes back to 0 so the next achievement starts with its own lookup.
                    // State 100 rather than 99 holds the scan until the box is closed.
                    missionCheckCoinPosition = Vector2.zero;
                    missionCheckState = 100;
                    missionCheckStep = 0;
                    // The timer labels are hidden under the panel and restored when it is
                    // dismissed.
                    levelTimeLabel.SetActive(false);
                    levelBestTimeLabel.SetActive(false);
                    levelTimerGUI.SetActive(false);
                    //WRZUC ACHIVKE DO ZLICZENIA
                    PlayerPrefs.SetInt("achivsUnlocked", PlayerPrefs.GetInt("achivsUnlocked")+1);
                    break;
            }
        }

    }

    /// <summary>
    /// The branches run in sequence, so the last matching threshold wins: 250 passes the 10 and 100
    /// tests and ends at x 0.825. Values under 10, including negatives, keep the first layout, and
    /// everything from 1000 up shares the last.
    /// </summary>
    void coinCounterUpdate()
    {
        coinCounter.guiText.text = "" + coinTempValue;
        coinCounter.GetComponent<guiTextShadow>().updateShadow(0,0,null);
        if (coinTempValue < 10) 
        { 
            coinCounter.transform.position = new Vector3(0.862f, 1.000f, 0.6f); 
            cornerCoinNumber.guiTexture.pixelInset = new Rect(Screen.width / 1.261f, Screen.height / 1.26f, Screen.width / 3.075f, Screen.width / 8);
        }
        if (coinTempValue >= 10)
        {
            coinCounter.transform.position = new Vector3(0.846f, 1.000f, 0.6f);
            cornerCoinNumber.guiTexture.pixelInset = new Rect(Screen.width / 1.324f, Screen.height / 1.26f, Screen.width / 3.075f, Screen.width / 8);
            
        } 
        if( coinTempValue >= 100)
        { 
            coinCounter.transform.position = new Vector3(0.825f, 1.000f, 0.6f);
            cornerCoinNumber.guiTexture.pixelInset = new Rect(Screen.width / 1.398f, Screen.height / 1.26f, Screen.width / 3.075f, Screen.width / 8);
        }
        if( coinTempValue >= 1000)
        { 
            coinCounter.transform.position = new Vector3(0.807f, 1.000f, 0.6f);
            cornerCoinNumber.guiTexture.pixelInset = new Rect(Screen.width / 1.48f, Screen.height / 1.26f, Screen.width / 3.075f, Screen.width / 8);
        }
        // The level title moves left in the same digit steps so it stays clear of the counter.
        levelTitle.transform.position = new Vector3(0.64f, 0.96f, 1.0f); if (coinTempValue >= 10) { levelTitle.transform.position = new Vector3(0.62f, 0.96f, 1.0f); }
        if (coinTempValue >= 100) { levelTitle.transform.position = new Vector3(0.600f, 0.96f, 1.0f); }
        if (coinTempValue >= 1000) { levelTitle.transform.position = new Vector3(0.581f, 0.96f, 1.0f); }
    }

    /// <summary>
    /// With bulletTimeActive false and the power-up bar hidden, Update stops calling bulletTime and
    /// skips the power-up bar. stopTimer freezes the timer text and blocks opening the pause
    /// screen. Time scale returns to 1 in case bullet time had slowed it. Both counter colours
    /// become yellow, so the timer shows yellow on either side of the record.
    /// </summary>
    public void stopowanieTimeraOnDeath()
    {
        //BULL TIME NA NIC
        bulletTimeActive = false;
        bulletBarPu.guiTexture.enabled = false; bulletBarPuShadow.guiTexture.enabled = false;

        stopTimer = true;
        Time.timeScale = 1.0f;
        mainCounterColor = new Color(1.0f, 1.0f, 0.0f, 1.0f); mainCounterRecordColor = new Color(1.0f, 1.0f, 0.0f, 1.0f);//RESET KOLORU
        magnetMsg(false);
    }
}
