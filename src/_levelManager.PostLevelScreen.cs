/*
 * Drives the end-of-level results screen as a state machine on finishSceneStep, with
 * finishSceneTimer marking when the current step began so each animation can be timed from it.
 * After a key press it slides in the time labels, coin row, corner counter and mission panel. It
 * then flies each collected coin into the corner counter, waits for the achievement check, slides
 * in the buttons and writes unlock and progress values to ObscuredPrefs. Next it sends the results
 * to StaticScript.updateValues, may show a rating prompt, and enters an input loop where joystick,
 * keys or touches choose next level, restart, main menu, sharing or coin purchase. Exit steps
 * close the curtain through kurtynaOut and load the chosen scene; free builds first pass through
 * an interstitial ad step. postLevel must be called again and again, because each step advances
 * only on time or input seen during a call.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class _levelManager : MonoBehaviour
{
    /// <summary>
    /// Each call runs exactly one branch, picked by finishSceneStep, and nothing is returned. The
    /// visiting order is 0, 1, 2, 99, then 3 or 5, then 6, 7, 88, 8, and finally one exit step: 20,
    /// 21, 22, 25 or 54 (20 may lead on to 30, 31 or 32, then 35). Every transition that starts a
    /// timed phase sets finishSceneTimer to the current time first, so the next step's elapsed time
    /// starts at zero. A step value that matches no branch, for example 4, makes the call do
    /// nothing.
    /// </summary>
    void postLevel() {

        // перед выводом окна, ждем нажатия любой клавиши чтоб продемонстрировать затраченное время
        if (finishSceneStep == 0)
        {
            // Accepts any touch currently on the screen or any key pressed this frame, so a held
            // finger also counts once the delay below has passed.
            if (Input.touchCount > 0 || Input.anyKeyDown)
            {
                // Input is ignored until 0.3 s have passed since finishSceneTimer was last set.
                // Without this, the same press that ended the level could skip straight into the
                // animation.
                if (Time.timeSinceLevelLoad - finishSceneTimer > 0.3f)
                {
                    // Resetting the timer here makes step 1's elapsed time start at zero, so its
                    // lerp begins at 0 on the next call.
                    finishSceneTimer = Time.timeSinceLevelLoad;
                    finishSceneStep = 1;
                    // The last argument gives the counting sound the name "timeCounterSound". The
                    // end of step 1 looks up that same name to remove the sound, so the two
                    // strings must stay identical.
                    mySound.playClip(mySound.menuCount, transform, StaticScript.soundVol, 1f, true, "timeCounterSound");
                }
            }

        }
        else
        {
            // --------------------------------------------------------------------
            // Плавное открытие экрана (новое окно) --------------------------------
            if (finishSceneStep == 1)
            {
                // Elapsed time is doubled, so lerp reaches 1 after 0.5 s. Vector3.Lerp and
                // Mathf.Lerp clamp t to 0..1, so positions stop at their targets even though lerp
                // itself keeps growing. The raw value is used directly only for the background
                // alpha and the threshold tests below.
                float lerp = (Time.timeSinceLevelLoad - finishSceneTimer) * 2.0f;

                // The alpha is lerp / 2, so the backdrop fades from 0 up to about 0.5 when lerp
                // passes 1 and the step ends.
                postScreenBG.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, lerp / 2f);

                // The label transforms are placed in 0..1 screen fractions. For example, at lerp
                // 0.5 the time label sits halfway between its start and end points, at (0.52,
                // 0.585).
                levelTimeLabel.transform.position = Vector3.Lerp(new Vector3(0.53f, 0.58f, 1), new Vector3(0.51f, 0.59f, 1), lerp);
                levelBestTimeLabel.transform.position = Vector3.Lerp(new Vector3(1.1f, 0.35f, 1), new Vector3(0.51f, 0.35f, 1), lerp);
                levelTimerGUI.transform.position = Vector3.Lerp(new Vector3(0.53f, 0.42f, 1), new Vector3(0.51f, 0.47f, 1), lerp);
                // The label text is revealed in stages. Case k runs only while postTextTransition
                // equals k, and it fires once lerp passes 0.07 × (k + 1): case 0 at 0.07, case 13
                // at 0.98. Each stage writes both labels and their shadows, then moves the counter
                // on by one. Only one case runs per call, so reaching the final text takes at
                // least 14 calls within the 0.5 s before lerp passes 1 and step 1 is left.
                switch (postTextTransition)
                {
                    case 13:

                        // Время выполнения уровня-------------------------------------
                        if (lerp > 0.98f)
                        {
                            // recordTime is shown as whole seconds, a colon, then two digits of
                            // hundredths taken from the fractional part. For example, 12.345
                            // becomes "12:34", and 7.05 becomes "7:05" thanks to the "00" format.
                            levelTimeLabel.guiText.text = "Time Limit: <color=yellow>" + ((int)recordTime).ToString() + ":" + ((int)((recordTime % 1f) * 100)).ToString("00") + "</color>";
                            // The second label shows the whole seconds of tempTime, then setne
                            // padded to two digits. The rich-text colour tag wraps only the
                            // caption.
                            levelTimerGUI.guiText.text = "<color=white>Last time: </color>" + ((int)tempTime).ToString() + ":"  + setne.ToString("00");
                            
                            // Each shadow gets the same caption and numbers as its label, but
                            // without the colour tags, so the label and its shadow show the same
                            // characters.
                            guiTextShadow ts1 = levelTimeLabel.GetComponent<guiTextShadow>();
                            string s1 = "Time Limit: " + ((int)recordTime).ToString() + ":" + ((int)((recordTime % 1f) * 100)).ToString("00");
                            ts1.updateShadow(3, 0f, s1);

                            guiTextShadow ts2 = levelTimerGUI.GetComponent<guiTextShadow>();
                            string s2 = "Last time: " + ((int)tempTime).ToString() + ":" + setne.ToString("00");
                            ts2.updateShadow(3, 0f, s2);

                            // This is the last stage. No case 14 exists, so once the counter
                            // reaches 14 the switch matches nothing and the final label text stays
                            // as written.
                            postTextTransition = 14;
                        }
                        //--------------------------------------------------------------
                        break;


                    // Cases 12 down to 1 spell out the captions in growing fragments, so the
                    // labels seem to morph from the short words of case 0 into "Time Limit" and
                    // "Last time". Only the caption strings and the thresholds differ between
                    // cases.
                    case 12:

                        // Время выполнения уровня-------------------------------------
                        if (lerp > 0.91f)
                        {
                            levelTimeLabel.guiText.text = "Time Limi: <color=yellow>" + ((int)recordTime).ToString() + ":" + ((int)((recordTime % 1f) * 100)).ToString("00") + "</color>";
                            levelTimerGUI.guiText.text = "<color=white>Last tim: </color>" + ((int)tempTime).ToString() + ":" + setne.ToString("00");
                            
                            guiTextShadow ts1 = levelTimeLabel.GetComponent<guiTextShadow>();
                            string s1 = "Time Limi: " + ((int)recordTime).ToString() + ":" + ((int)((recordTime % 1f) * 100)).ToString("00");
                            ts1.updateShadow(3, 0f, s1);

                            guiTextShadow ts2 = levelTimerGUI.GetComponent<guiTextShadow>();
                            string s2 = "Last tim: " + ((int)tempTime).ToString() + ":" + setne.ToString("00");
                            ts2.updateShadow(3, 0f, s2);





                            postTextTransition = 13;
                        }
                        //--------------------------------------------------------------
                        break;

                    case 11:

                        // Время выполнения уровня-------------------------------------
                        if (lerp > 0.84f)
                        {
                            levelTimeLabel.guiText.text = "Time Lim: <color=yellow>" + ((int)recordTime).ToString() + ":" + ((int)((recordTime % 1f) * 100)).ToString("00") + "</color>";
                            levelTimerGUI.guiText.text = "<color=white>Last ti: </color>" + ((int)tempTime).ToString() + ":" + setne.ToString("00");
                            
                            guiTextShadow ts1 = levelTimeLabel.GetComponent<guiTextShadow>();
                            string s1 = "Time Lim: " + ((int)recordTime).ToString() + ":" + ((int)((recordTime % 1f) * 100)).ToString("00");
                            ts1.updateShadow(3, 0f, s1);

                            guiTextShadow ts2 = levelTimerGUI.GetComponent<guiTextShadow>();
                            string s2 = "Last ti: " + ((int)tempTime).ToString() + ":" + setne.ToString("00");
                            ts2.updateShadow(3, 0f, s2);



                            postTextTransition = 12;
                        }
                        //--------------------------------------------------------------
                        break;

                    case 10:

                        // Время выполнения уровня-------------------------------------
                        if (lerp > 0.77f)
                        {
                            levelTimeLabel.guiText.text = "Time Li: <color=yellow>" + ((int)recordTime).ToString() + ":" + ((int)((recordTime % 1f) * 100)).ToString("00") + "</color>";
                            levelTimerGUI.guiText.text = "<color=white>Last t: </color>" + ((int)tempTime).ToString() + ":" + setne.ToString("00");
                            
                            guiTextShadow ts1 = levelTimeLabel.GetComponent<guiTextShadow>();
                            string s1 = "Time Li: " + ((int)recordTime).ToString() + ":" + ((int)((recordTime % 1f) * 100)).ToString("00");
                            ts1.updateShadow(3, 0f, s1);

                            guiTextShadow ts2 = levelTimerGUI.GetComponent<guiTextShadow>();
                            string s2 = "Last t: " + ((int)tempTime).ToString() + ":" + setne.ToString("00");
                            ts2.updateShadow(3, 0f, s2);

                            


                            postTextTransition = 11;
                        }
                        //--------------------------------------------------------------
                        break;

                    case 9:

                        // Время выполнения уровня-------------------------------------
                        if (lerp > 0.7f)
                        {
                            levelTimeLabel.guiText.text = "Time L: <color=yellow>" + ((int)recordTime).ToString() + ":" + ((int)((recordTime % 1f) * 100)).ToString("00") + "</color>";
                            levelTimerGUI.guiText.text = "<color=white>Last : </color>" + ((int)tempTime).ToString() + ":" + setne.ToString("00");
                            
                            guiTextShadow ts1 = levelTimeLabel.GetComponent<guiTextShadow>();
                            string s1 = "Time L: " + ((int)recordTime).ToString() + ":" + ((int)((recordTime % 1f) * 100)).ToString("00");
                            ts1.updateShadow(3, 0f, s1);

                            guiTextShadow ts2 = levelTimerGUI.GetComponent<guiTextShadow>();
                            string s2 = "Last : " + ((int)tempTime).ToString() + ":" + setne.ToString("00");
                            ts2.updateShadow(3, 0f, s2);






                            postTextTransition = 10;
                        }
                        //--------------------------------------------------------------
                        break;

                    case 8:

                        // Время выполнения уровня-------------------------------------
                        if (lerp > 0.63f)
                        {
                            levelTimeLabel.guiText.text = "Time : <color=yellow>" + ((int)recordTime).ToString() + ":" + ((int)((recordTime % 1f) * 100)).ToString("00") + "</color>";
                            levelTimerGUI.guiText.text = "<color=white>Last: </color>" + ((int)tempTime).ToString() + ":" + setne.ToString("00");
                            
                            guiTextShadow ts1 = levelTimeLabel.GetComponent<guiTextShadow>();
                            string s1 = "Time : " + ((int)recordTime).ToString() + ":" + ((int)((recordTime % 1f) * 100)).ToString("00");
                            ts1.updateShadow(3, 0f, s1);

                            guiTextShadow ts2 = levelTimerGUI.GetComponent<guiTextShadow>();
                            string s2 = "Last: " + ((int)tempTime).ToString() + ":" + setne.ToString("00");
                            ts2.updateShadow(3, 0f, s2);





                            postTextTransition = 9;
                        }
                        //--------------------------------------------------------------
                        break;

                    case 7:

                        // Время выполнения уровня-------------------------------------
                        if (lerp > 0.56f)
                        {
                            levelTimeLabel.guiText.text = "Tim  : <color=yellow>" + ((int)recordTime).ToString() + ":" + ((int)((recordTime % 1f) * 100)).ToString("00") + "</color>";
                            levelTimerGUI.guiText.text = "<color=white>Las : </color>" + ((int)tempTime).ToString() + ":" + setne.ToString("00");
                            
                            guiTextShadow ts1 = levelTimeLabel.GetComponent<guiTextShadow>();
                            string s1 = "Tim  : " + ((int)recordTime).ToString() + ":" + ((int)((recordTime % 1f) * 100)).ToString("00");
                            ts1.updateShadow(3, 0f, s1);

                            guiTextShadow ts2 = levelTimerGUI.GetComponent<guiTextShadow>();
                            string s2 = "Las : " + ((int)tempTime).ToString() + ":" + setne.ToString("00");
                            ts2.updateShadow(3, 0f, s2);





                            postTextTransition = 8;
                        }
                        //--------------------------------------------------------------
                        break;

                    case 6:

                        // Время выполнения уровня-------------------------------------
                        if (lerp > 0.49f)
                        {
                            levelTimeLabel.guiText.text = "Ti   : <color=yellow>" + ((int)recordTime).ToString() + ":" + ((int)((recordTime % 1f) * 100)).ToString("00") + "</color>";
                            levelTimerGUI.guiText.text = "<color=white>La  : </color>" + ((int)tempTime).ToString() + ":" + setne.ToString("00");

                            guiTextShadow ts1 = levelTimeLabel.GetComponent<guiTextShadow>();
                            string s1 = "Ti   : " + ((int)recordTime).ToString() + ":" + ((int)((recordTime % 1f) * 100)).ToString("00");
                            ts1.updateShadow(3, 0f, s1);

                            guiTextShadow ts2 = levelTimerGUI.GetComponent<guiTextShadow>();
                            string s2 = "La  : " + ((int)tempTime).ToString() + ":" + setne.ToString("00");
                            ts2.updateShadow(3, 0f, s2);

                            


                            postTextTransition = 7;
                        }
                        //--------------------------------------------------------------
                        break;

                    case 5:

                        // Время выполнения уровня-------------------------------------
                        if (lerp > 0.42f)
                        {
                            levelTimeLabel.guiText.text = "T    : <color=yellow>" + ((int)recordTime).ToString() + ":" + ((int)((recordTime % 1f) * 100)).ToString("00") + "</color>";
                            levelTimerGUI.guiText.text = "<color=white>L   : </color>" + ((int)tempTime).ToString() + ":" + setne.ToString("00");

                            guiTextShadow ts1 = levelTimeLabel.GetComponent<guiTextShadow>();
                            string s1 = "T    : " + ((int)recordTime).ToString() + ":" + ((int)((recordTime % 1f) * 100)).ToString("00");
                            ts1.updateShadow(3, 0f, s1);

                            guiTextShadow ts2 = levelTimerGUI.GetComponent<guiTextShadow>();
                            string s2 = "L   : " + ((int)tempTime).ToString() + ":" + setne.ToString("00");
                            ts2.updateShadow(3, 0f, s2);

                            


                            postTextTransition = 6;
                        }
                        //--------------------------------------------------------------
                        break;

                    case 4:

                        // Время выполнения уровня-------------------------------------
                        if (lerp > 0.35f)
                        {
                            levelTimeLabel.guiText.text = "    t: <color=yellow>" + ((int)recordTime).ToString() + ":" + ((int)((recordTime % 1f) * 100)).ToString("00") + "</color>";
                            levelTimerGUI.guiText.text = "<color=white>    : </color>" + ((int)tempTime).ToString() + ":" + setne.ToString("00");

                            guiTextShadow ts1 = levelTimeLabel.GetComponent<guiTextShadow>();
                            string s1 = "    t: " + ((int)recordTime).ToString() + ":" + ((int)((recordTime % 1f) * 100)).ToString("00");
                            ts1.updateShadow(3, 0f, s1);

                            guiTextShadow ts2 = levelTimerGUI.GetComponent<guiTextShadow>();
                            string s2 = "    : " + ((int)tempTime).ToString() + ":" + setne.ToString("00");
                            ts2.updateShadow(3, 0f, s2);

                            postTextTransition = 5;
                        }
                        //--------------------------------------------------------------
                        break;

                    case 3:

                        // Время выполнения уровня-------------------------------------
                        if (lerp > 0.28f)
                        {
                            levelTimeLabel.guiText.text = "   it: <color=yellow>" + ((int)recordTime).ToString() + ":" + ((int)((recordTime % 1f) * 100)).ToString("00") + "</color>";
                            levelTimerGUI.guiText.text = "<color=white>   e: </color>" + ((int)tempTime).ToString() + ":" + setne.ToString("00");

                            guiTextShadow ts1 = levelTimeLabel.GetComponent<guiTextShadow>();
                            string s1 = "   it: " + ((int)recordTime).ToString() + ":" + ((int)((recordTime % 1f) * 100)).ToString("00");
                            ts1.updateShadow(3, 0f, s1);

                            guiTextShadow ts2 = levelTimerGUI.GetComponent<guiTextShadow>();
                            string s2 = "   e: " + ((int)tempTime).ToString() + ":" + setne.ToString("00");
                            ts2.updateShadow(3, 0f, s2);

                            postTextTransition = 4;
                        }
                        //--------------------------------------------------------------
                        break;

                    case 2:

                        // Время выполнения уровня-------------------------------------
                        if (lerp > 0.21f)
                        {
                            levelTimeLabel.guiText.text = "  mit: <color=yellow>" + ((int)recordTime).ToString() + ":" + ((int)((recordTime % 1f) * 100)).ToString("00") + "</color>";
                            levelTimerGUI.guiText.text = "<color=white>  me: </color>" + ((int)tempTime).ToString() + ":" + setne.ToString("00");

                            guiTextShadow ts1 = levelTimeLabel.GetComponent<guiTextShadow>();
                            string s1 = "  mit: " + ((int)recordTime).ToString() + ":" + ((int)((recordTime % 1f) * 100)).ToString("00");
                            ts1.updateShadow(3, 0f, s1);

                            guiTextShadow ts2 = levelTimerGUI.GetComponent<guiTextShadow>();
                            string s2 = "  me: " + ((int)tempTime).ToString() + ":" + setne.ToString("00");
                            ts2.updateShadow(3, 0f, s2);

                            postTextTransition = 3;
                        }
                        //--------------------------------------------------------------
                        break;

                    case 1:

                        // Время выполнения уровня-------------------------------------
                        if (lerp > 0.14f)
                        {
                            levelTimeLabel.guiText.text = " imit: <color=yellow>" + ((int)recordTime).ToString() + ":" + ((int)((recordTime % 1f) * 100)).ToString("00") + "</color>";
                            levelTimerGUI.guiText.text = "<color=white> ime: </color>" + ((int)tempTime).ToString() + ":" + setne.ToString("00");

                            guiTextShadow ts1 = levelTimeLabel.GetComponent<guiTextShadow>();
                            string s1 = " imit: " + ((int)recordTime).ToString() + ":" + ((int)((recordTime % 1f) * 100)).ToString("00");
                            ts1.updateShadow(3, 0f, s1);

                            guiTextShadow ts2 = levelTimerGUI.GetComponent<guiTextShadow>();
                            string s2 = " ime: " + ((int)tempTime).ToString() + ":" + setne.ToString("00");
                            ts2.updateShadow(3, 0f, s2);

                            postTextTransition = 2;
                        }
                        //--------------------------------------------------------------
                        break;

                    // The first stage fires at lerp 0.07, about 35 ms into step 1. It writes the
                    // short captions "Limit" and "Time" before the fragment stages take over.
                    case 0:

                        // Время выполнения уровня-------------------------------------
                        if (lerp > 0.07f)
                        {
                            levelTimeLabel.guiText.text = "Limit: <color=yellow>" + ((int)recordTime).ToString() + ":" + ((int)((recordTime % 1f) * 100)).ToString("00") + "</color>";
                            levelTimerGUI.guiText.text = "<color=white>Time: </color>" + ((int)tempTime).ToString() + ":" + setne.ToString("00");

                            guiTextShadow ts1 = levelTimeLabel.GetComponent<guiTextShadow>();
                            string s1 = "Limit: " + ((int)recordTime).ToString() + ":" + ((int)((recordTime % 1f) * 100)).ToString("00");
                            ts1.updateShadow(3, 0f, s1);

                            guiTextShadow ts2 = levelTimerGUI.GetComponent<guiTextShadow>();
                            string s2 = "Time: " + ((int)tempTime).ToString() + ":" + setne.ToString("00");
                            ts2.updateShadow(3, 0f, s2);

                            postTextTransition = 1;
                        }
                        //--------------------------------------------------------------
                        break;
                }


                // The coin row anchor moves from (0.7, 0.57) to (0.72, 0.6) of the screen as lerp
                // goes from 0 to 1. The coin insets below are offsets from this anchor, measured
                // in icon widths.
                float coinRowY = Mathf.Lerp(0.57f, 0.6f, lerp);
                float coinRowX = Mathf.Lerp(0.7f, 0.72f, lerp);

                // The icon size shrinks from width / 8.87 to width / 10. For example, on a 1000 px
                // wide screen it goes from about 112.7 px to 100 px. Steps 3's coin flights later
                // overwrite iconScale.
                iconScale = Mathf.Lerp(Screen.width / 8.87f, Screen.width / 10, lerp);

                // tempCoin picks which coin icons are placed and where. Any value other than 0, 1,
                // 2, 10, 11 or 12 positions no coin this frame.
                switch (tempCoin)
                {
                    // With tempCoin 0, only coin3 is shown, centred on the anchor by shifting it
                    // left half an icon.
                    case 0:
                        coin3GUI.guiTexture.pixelInset = new Rect(Screen.width * coinRowX - iconScale * 0.5f, Screen.height * coinRowY, iconScale, iconScale);
                        break;

                    // coin1 and coin2 get the same slot, 1.2 icons left of the anchor, and coin3
                    // sits 0.2 icons right. The layout is two columns, each 1.2 icon widths apart.
                    case 1:
                        coin1GUI.guiTexture.pixelInset = new Rect(Screen.width * coinRowX - iconScale * 1.2f, Screen.height * coinRowY, iconScale, iconScale);
                        coin2GUI.guiTexture.pixelInset = new Rect(Screen.width * coinRowX - iconScale * 1.2f, Screen.height * coinRowY, iconScale, iconScale);
                        coin3GUI.guiTexture.pixelInset = new Rect(Screen.width * coinRowX + iconScale * 0.2f, Screen.height * coinRowY, iconScale, iconScale);
                        break;

                    // Three coins sit in a row at offsets −1.7, −0.5 and +0.7 icons. For example,
                    // with width 1000 and lerp 1 the anchor is at 720 px and the icon is 100 px,
                    // so the coins start at 550, 670 and 790 px.
                    case 2:
                        coin1GUI.guiTexture.pixelInset = new Rect(Screen.width * coinRowX - iconScale * 1.7f, Screen.height * coinRowY, iconScale, iconScale);
                        coin2GUI.guiTexture.pixelInset = new Rect(Screen.width * coinRowX - iconScale * 0.5f, Screen.height * coinRowY, iconScale, iconScale);
                        coin3GUI.guiTexture.pixelInset = new Rect(Screen.width * coinRowX + iconScale * 0.7f, Screen.height * coinRowY, iconScale, iconScale);
                        break;

                    // coin3 and coin4 form a pair, using the same two offsets as case 1.
                    case 10:
                        coin3GUI.guiTexture.pixelInset = new Rect(Screen.width * coinRowX - iconScale * 1.2f, Screen.height * coinRowY, iconScale, iconScale);
                        coin4GUI.guiTexture.pixelInset = new Rect(Screen.width * coinRowX + iconScale * 0.2f, Screen.height * coinRowY, iconScale, iconScale);
                        break;
                    // coin1 and coin2 share the leftmost slot, and coin3 and coin4 take the middle
                    // and right slots of the three-wide row used in case 2.
                    case 11:
                        coin1GUI.guiTexture.pixelInset = new Rect(Screen.width * coinRowX - iconScale * 1.7f, Screen.height * coinRowY, iconScale, iconScale);
                        coin2GUI.guiTexture.pixelInset = new Rect(Screen.width * coinRowX - iconScale * 1.7f, Screen.height * coinRowY, iconScale, iconScale);
                        coin3GUI.guiTexture.pixelInset = new Rect(Screen.width * coinRowX - iconScale * 0.5f, Screen.height * coinRowY, iconScale, iconScale);
                        coin4GUI.guiTexture.pixelInset = new Rect(Screen.width * coinRowX + iconScale * 0.7f, Screen.height * coinRowY, iconScale, iconScale);
                        break;

                    // All four coins are spread 1.2 icons apart, starting 2.3 icons left of the
                    // anchor. This keeps the group roughly centred on the anchor.
                    case 12:
                        coin1GUI.guiTexture.pixelInset = new Rect(Screen.width * coinRowX - iconScale * 2.3f, Screen.height * coinRowY, iconScale, iconScale);
                        coin2GUI.guiTexture.pixelInset = new Rect(Screen.width * coinRowX - iconScale * 1.1f, Screen.height * coinRowY, iconScale, iconScale);
                        coin3GUI.guiTexture.pixelInset = new Rect(Screen.width * coinRowX + iconScale * 0.1f, Screen.height * coinRowY, iconScale, iconScale);
                        coin4GUI.guiTexture.pixelInset = new Rect(Screen.width * coinRowX + iconScale * 1.3f, Screen.height * coinRowY, iconScale, iconScale);
                        break;

                }

                // The corner coin slides in from the right screen edge to width / 1.14. Its y and
                // size use integer pixel maths on the height. For example, on a 720 px tall screen
                // the y is 720 × 377 / 480 = 565 px and the size is 720 × 14 / 48 = 210 px.
                coinInTheCorner.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, Screen.width / 1.14f, lerp), Screen.height * 377 / 480, Screen.height * 14 / 48, Screen.height * 14 / 48);
                // The counter, its backdrop and the level title shift left as the coin count gains
                // digits. Four or more digits use the leftmost spots, then three, two and one
                // digit use spots further right. For example, a coinTempValue of 250 uses the
                // three-digit branch, with the counter ending at x 0.825.
                if (coinTempValue >= 1000)
                {
                    // The counter slides in from x 1.1, just off the right edge, to its final
                    // spot. Its y stays fixed at 1.
                    coinCounter.transform.position = new Vector3(Mathf.Lerp(1.1f, 0.807f, lerp), 1, 0.6f);
                    cornerCoinNumber.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, Screen.width / 1.48f, lerp), Screen.height / 1.26f, Screen.width / 3.075f, (float)Screen.width / 8);
                    levelTitle.transform.position = new Vector3(0.581f, Mathf.Lerp(1.16f, 0.96f, lerp), 1f);

                }
                else if (coinTempValue >= 100)
                {
                    coinCounter.transform.position = new Vector3(Mathf.Lerp(1.1f, 0.825f, lerp), 1, 0.6f);
                    cornerCoinNumber.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, Screen.width / 1.398f, lerp), Screen.height / 1.26f, Screen.width / 3.075f, (float)Screen.width / 8);
                    levelTitle.transform.position = new Vector3(0.6f, Mathf.Lerp(1.16f, 0.96f, lerp), 1f);

                }
                else if (coinTempValue >= 10)
                {
                    coinCounter.transform.position = new Vector3(Mathf.Lerp(1.1f, 0.846f, lerp), 1, 0.6f);
                    cornerCoinNumber.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, Screen.width / 1.324f, lerp), Screen.height / 1.26f, Screen.width / 3.075f, Screen.height / 4.8f);
                    levelTitle.transform.position = new Vector3(0.62f, Mathf.Lerp(1.16f, 0.96f, lerp), 1f);
                }
                else
                {
                    coinCounter.transform.position = new Vector3(Mathf.Lerp(1.1f, 0.862f, lerp), 1, 0.6f);
                    cornerCoinNumber.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, Screen.width / 1.261f, lerp), Screen.height / 1.26f, Screen.width / 3.075f, (float)Screen.width / 8);
                    levelTitle.transform.position = new Vector3(0.64f, Mathf.Lerp(1.16f, 0.96f, lerp), 1f);
                }

                // The mission field is half the screen wide and slides from fully off the left
                // edge (x = −width / 2) to x = 0.
                missionField.guiTexture.pixelInset = new Rect(Mathf.Lerp((float)-Screen.width / 2, 0, lerp), 0, Screen.width / 2, Screen.height);
                // When lerp passes 1, the slide-in is complete. This block runs once, because step
                // 2 is set inside it.
                if (lerp > 1f)
                {
                    // A full-screen overlay is switched on at half alpha, set to the current
                    // screen size.
                    postScreenOverlay.guiTexture.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
                    postScreenOverlay.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
                    postScreenOverlay.guiTexture.enabled = true;

                    finishSceneTimer = Time.timeSinceLevelLoad;
                    finishSceneStep = 2;
                    // Two specific stages record extra state at this point. World 4 stage 5 stores
                    // the "fallingBlock" object. World 5 stage 21 sets impossibruCheck when the
                    // object of that name lies beyond z 24. The lookup at world 5 stage 21 needs
                    // that object to exist in the scene.
                    if (levelWorld == 4 && levelStage == 5)
                    {
                        blockCheck = GameObject.Find("fallingBlock");
                    }
                    else if (levelWorld == 5 && levelStage == 21)
                    {
                        if (GameObject.Find("impossibruCheck").transform.position.z > 24f)
                        {
                            impossibruCheck = true;
                        }
                    }
                    //	Если собранны все монеты в 50 уровнях
                    if (StaticScript.checkFor50levels(coin4GUI.guiTexture.color.a)){
                        levels50check = true;
                    }

                    // Stops the counting sound started in step 0 by removing the object carrying
                    // that name.
                    Destroy(GameObject.Find("timeCounterSound"));

                    menuSwish();

                }
            }
            else if (finishSceneStep == 2)
            {
                // --------------------------------------------------------------------
                // Плавное открытие экрана (новое окно) --------------------------------
                float lerp = (Time.timeSinceLevelLoad - finishSceneTimer) * 4.0f;
                // The mission box rises from y −1 to 0 in 0.25 s, since elapsed time is multiplied
                // by 4. Its x stays unchanged.
                missionBox.transform.position = new Vector2(missionBox.transform.position.x, Mathf.Lerp(-1f, 0f, lerp));

                // Once the box has arrived, a thud plays and step 99 begins a short pause.
                if (lerp > 1f)
                {
                    menuThud(false);
                    finishSceneTimer = Time.timeSinceLevelLoad;
                    finishSceneStep = 99;
                }
            }
            else if (finishSceneStep == 99)
            {
                // Step 99 is only a 0.25 s pause. It uses the same ×4 rate as the other steps.
                float lerp = (Time.timeSinceLevelLoad - finishSceneTimer) * 4.0f;

                if (lerp > 1)
                {
                    finishSceneTimer = Time.timeSinceLevelLoad;
                    // Any coin whose alpha is at least 0.3 counts as still to be flown to the
                    // corner, and leads to step 3. If all four are below 0.3, the screen goes to
                    // step 5. For example, alphas 0.5, 0.1, 0.1, 0.1 lead to step 3.
                    if (coin1GUI.guiTexture.color.a < 0.3f)
                    {
                        if (coin2GUI.guiTexture.color.a < 0.3f)
                        {
                            if (coin3GUI.guiTexture.color.a < 0.3f)
                            {
                                if (coin4GUI.guiTexture.color.a < 0.3f)
                                {
                                    finishSceneStep = 5;
                                }
                                else
                                {
                                    finishSceneStep = 3;
                                }
                            }
                            else
                            {
                                finishSceneStep = 3;
                            }
                        }
                        else
                        {
                            finishSceneStep = 3;
                        }
                    }
                    else
                    {
                        finishSceneStep = 3;
                    }
                }


            }
            else if (finishSceneStep == 3)
            {
                // The corner coin's current inset is read on every call, so each flight aims at
                // wherever the corner coin sits right now.
                Vector2 VcornerCoinPosition = new Vector2(coinInTheCorner.guiTexture.pixelInset.x, coinInTheCorner.guiTexture.pixelInset.y);
                // The flight timer is not reset when a coin is picked. It runs from the last
                // reset, which is either the move from step 99 or the previous coin's arrival.
                // Each flight therefore lasts 0.25 s counted from that moment.
                float lerp = (Time.timeSinceLevelLoad - finishSceneTimer) * 4.0f;

                // Only one coin flies at a time, and only while coinToCorner is 0. Coins are
                // picked in the order coin1, coin2, coin3, coin4. A coin qualifies only if its
                // alpha is exactly 0.5. Changing its colour straight away stops it from qualifying
                // again.
                if (coin1GUI.guiTexture.color.a == 0.5f && coinToCorner == 0)
                {
                    // Coins 1 and 2 take the silver colour and coins 3 and 4 the gold one. For
                    // step 3 to finish, these colours must leave each coin's alpha below 0.3,
                    // because that is what the final branch of this step checks.
                    coin1GUI.guiTexture.color = alphaColorSilverOld;
                    coinToCorner = 1;
                    menuSwish();
                }
                else if (coin2GUI.guiTexture.color.a == 0.5f && coinToCorner == 0)
                {
                    coinToCorner = 2;
                    coin2GUI.guiTexture.color = alphaColorSilverOld;
                    menuSwish();
                }
                else if (coin3GUI.guiTexture.color.a == 0.5f && coinToCorner == 0)
                {
                    coinToCorner = 3;
                    coin3GUI.guiTexture.color = alphaColorGoldOld;
                    menuSwish();
                }
                else if (coin4GUI.guiTexture.color.a == 0.5f && coinToCorner == 0)
                {
                    coinToCorner = 4;
                    coin4GUI.guiTexture.color = alphaColorGoldOld;
                    menuSwish();
                }

                // The coinToCorner number selects which source coin the flight starts from. Coins
                // 1 and 2 fly as silverCoinInstance, and coins 3 and 4 as goldCoinInstance.
                if (coinToCorner == 1)
                {
                    // The flying icon grows from width / 10 to width / 5.714 while it moves. For
                    // example, on a 1000 px wide screen it grows from 100 to about 175 px.
                    iconScale = Mathf.Lerp(Screen.width / 10, Screen.width / 5.714f, lerp);
                    // The icon's position is interpolated from the source coin's inset to the
                    // corner coin's inset, using the same clamped lerp.
                    silverCoinInstance.guiTexture.pixelInset = new Rect(Mathf.Lerp(coin1GUI.guiTexture.pixelInset.x, VcornerCoinPosition.x, lerp), Mathf.Lerp(coin1GUI.guiTexture.pixelInset.y, VcornerCoinPosition.y, lerp), iconScale, iconScale);

                    // On arrival, the matching coinX entry is set, the running count goes up by
                    // one, and the counter is refreshed. coinX index 0 to 3 corresponds to coin1
                    // to coin4.
                    if (lerp > 1f)
                    {

                        menuCoin(false);

						coinX[0] = true;
						coinTempValue++;
						coinCounterUpdate();

                        coinToCorner = 0;

                        // The flying icon is parked at twice the screen size, off-screen, so it
                        // stays hidden until the next flight reuses it.
                        silverCoinInstance.guiTexture.pixelInset = new Rect(Screen.width * 2, Screen.height * 2, iconScale, iconScale);

                        // Resetting the timer starts the next coin's 0.25 s flight, or the 0.3 s
                        // wait before leaving the step.
                        finishSceneTimer = Time.timeSinceLevelLoad;
                    }
                }
                else if (coinToCorner == 2)
                {
                    iconScale = Mathf.Lerp(Screen.width / 10, Screen.width / 5.714f, lerp);
                    silverCoinInstance.guiTexture.pixelInset = new Rect(Mathf.Lerp(coin2GUI.guiTexture.pixelInset.x, VcornerCoinPosition.x, lerp), Mathf.Lerp(coin2GUI.guiTexture.pixelInset.y, VcornerCoinPosition.y, lerp), iconScale, iconScale);

                    if (lerp > 1f)
                    {

                        menuCoin(false);

                        coinX[1] = true;
						coinTempValue++;
						coinCounterUpdate();

                        coinToCorner = 0;

                        silverCoinInstance.guiTexture.pixelInset = new Rect(Screen.width * 2, Screen.height * 2, iconScale, iconScale);

                        finishSceneTimer = Time.timeSinceLevelLoad;
                    }
                }

                else if (coinToCorner == 3)
                {
                    iconScale = Mathf.Lerp(Screen.width / 10, Screen.width / 5.714f, lerp);
                    goldCoinInstance.guiTexture.pixelInset = new Rect(Mathf.Lerp(coin3GUI.guiTexture.pixelInset.x, VcornerCoinPosition.x, lerp), Mathf.Lerp(coin3GUI.guiTexture.pixelInset.y, VcornerCoinPosition.y, lerp), iconScale, iconScale);

                    if (lerp > 1f)
                    {

                        menuCoin(false);

                        coinX[2] = true;
						coinTempValue++;
						coinCounterUpdate();

                        coinToCorner = 0;

                        goldCoinInstance.guiTexture.pixelInset = new Rect(Screen.width * 2, Screen.height * 2, iconScale, iconScale);

                        finishSceneTimer = Time.timeSinceLevelLoad;
                    }
                }

                else if (coinToCorner == 4)
                {
                    iconScale = Mathf.Lerp(Screen.width / 10, Screen.width / 5.714f, lerp);
                    goldCoinInstance.guiTexture.pixelInset = new Rect(Mathf.Lerp(coin4GUI.guiTexture.pixelInset.x, VcornerCoinPosition.x, lerp), Mathf.Lerp(coin4GUI.guiTexture.pixelInset.y, VcornerCoinPosition.y, lerp), iconScale, iconScale);

                    if (lerp > 1f)
                    {

                        menuCoin(false);

                        coinX[3] = true;
						coinTempValue++;
						coinCounterUpdate();

                        coinToCorner = 0;

                        goldCoinInstance.guiTexture.pixelInset = new Rect(Screen.width * 2, Screen.height * 2, iconScale, iconScale);

                        finishSceneTimer = Time.timeSinceLevelLoad;
                    }
                }
                else if (coin1GUI.guiTexture.color.a < 0.3f)
                {
                    if (coin2GUI.guiTexture.color.a < 0.3f)
                    {
                        if (coin3GUI.guiTexture.color.a < 0.3f)
                        {
                            if (coin4GUI.guiTexture.color.a < 0.3f)
                            {
                                if (coinToCorner == 0)
                                {
                                    // After the last coin lands, the screen waits a further 0.3 s
                                    // before moving to the achievement step.
                                    if (Time.timeSinceLevelLoad - finishSceneTimer > 0.3f)
                                    {
                                        finishSceneTimer = Time.timeSinceLevelLoad;
                                        finishSceneStep = 5;
                                    }
                                }
                            }
                        }
                    }
                }

            }
            else if (finishSceneStep == 5)
            {

                // checkAchievements is called on every pass. The screen stays in step 5 until
                // missionCheckState reaches 200.
                checkAchievements();

                if (missionCheckState == 200)
                {
                    finishSceneTimer = Time.timeSinceLevelLoad;
                    finishSceneStep = 6;
                    menuSwish();
                }
            }
            else if (finishSceneStep == 7)
            {
                // Four flags are sent onward. Index 0 mirrors jumpFromPowerUp and index 2 mirrors
                // helmetFromPowerUp; indexes 1 and 3 stay false.
                bool[] posCheck = new bool[4];
                if (jumpFromPowerUp)
                {
                    posCheck[0] = true;
                }

                if (helmetFromPowerUp)
                {
                    posCheck[2] = true;
                }

				// updateValues is called on every pass, with coinX, missionX and the flags. The
				// screen stays in step 7 until the call returns true.
				if (StaticScript.updateValues("levelFinish", coinX, missionX, posCheck, null, 0))
				{
                    finishSceneTimer = Time.timeSinceLevelLoad;
                    finishSceneStep = 88;
				}

                
            }
            else if (finishSceneStep == 6)
            {

                // --------------------------------------------------------------------
                // Плавное открытие экрана (новое окно) --------------------------------
                float lerp = (Time.timeSinceLevelLoad - finishSceneTimer) * 4.0f;
                // Stage 21 of world 5 or world 10, not yet finished, shows only the next button.
                // Its layout matches the full layout below, so it appears at the same place.
                if (levelStage == 21 && ((levelWorld == 5 && !finishedNormal) || (levelWorld == 10 && !finishedRage)))
                {
                    nextButton.guiTexture.enabled = true;
                    nextButton.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
                    // The next button starts at the right edge and uses lerp − 1, so it moves only
                    // while lerp is between 1 and 2. Its targets use integer maths. For example,
                    // with width 1280 the x target is 1280 × 660 / 800 = 1056 px; with height 720
                    // the button is 720 × 100 / 480 = 150 px tall.
                    nextButton.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, Screen.width * 660 / 800, lerp - 1f), Screen.height * 0.005f, Screen.width * 130 / 800, Screen.height * 100 / 480);
                }
                else if (levelStage == 21 && levelWorld == 10 && finishedRage)
                {
					// buyExtraCoins is optional and is touched only when present. It drops in from
					// the top (y = screen height) to show its full height, with t = (lerp − 1.5) ×
					// 2. It starts moving at lerp 1.5 and lands at lerp 2, the moment step 6 ends.
					if(buyExtraCoins != null)
					{	
						buyExtraCoins.guiTexture.pixelInset	= new Rect(0.0f,
																   Mathf.Lerp(Screen.height, 
																   			  Screen.height - buyExtraCoins.guiTexture.pixelInset.height,
																              (lerp - 1.5f) * 2),
															 		    	   buyExtraCoins.guiTexture.pixelInset.width,
																  			   buyExtraCoins.guiTexture.pixelInset.height);
					}	        
					

                    // Меню
					// Показываем
					menuButton.guiTexture.enabled = true;
					menuButton.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
					// The finished-world-10 layout has no next button. Menu and reload therefore
					// sit further right than in the full layout: at width 800, menu ends at 445 px
					// and reload at 590 px.
					menuButton.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, Screen.width * 445 / 800, lerp),
					                                            Screen.height * 0.005f,
                        	                                    Screen.width * 130 / 800,
                        	                                    Screen.height * 100 / 480);

					// Рестарт уровня
					// Показываем
					reloadButton.guiTexture.enabled = true;
					reloadButton.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
					// Reload uses lerp − 0.5, so it starts moving a quarter second after menu.
					// This staggers the buttons' arrival.
					reloadButton.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, Screen.width * 590 / 800, lerp - 0.5f),
					                                              Screen.height * 0.005f, 
					                                              Screen.width * 130 / 800, 
					                                              Screen.height * 100 / 480);

					// Кнопка ФейсБука
					// Показываем
					buttonFaceBook.guiTexture.enabled = true;
					// The sharing buttons slide in from the left. They start one button width
					// off-screen, at −width / 8 using integer division, for example −160 px at
					// width 1280. They end at width × 60 / 800 and width × 180 / 800. Their y is
					// slightly negative, so they sit a little below the screen's bottom edge.
					buttonFaceBook.guiTexture.pixelInset = new Rect(Mathf.Lerp(0 - Screen.width / 8 ,
					                                                               Screen.width * 60 / 800 ,
					                                                               lerp - 1.0f),
					                                                -Screen.height / 4.8f / 5.0f, 
					                                                (float)Screen.width / 8, 
					                                                (float)Screen.height * 100 / 480);

					// Кнопка Твиттера
					// Показываем
					buttonTwitter.guiTexture.enabled = true;
					buttonTwitter.guiTexture.pixelInset = new Rect(Mathf.Lerp(0 - Screen.width / 8 ,
					                                                               Screen.width * 180 / 800 ,
					                                                               lerp),
					                                               -Screen.height / 4.8f / 5.0f, 
					                                               (float)Screen.width / 8, 
					                                               (float)Screen.height * 100 / 480);
                }
                else
                {

					if( buyExtraCoins != null )
					{	
						buyExtraCoins.guiTexture.pixelInset	= new Rect(0.0f,
																   Mathf.Lerp(Screen.height, 
																   			  Screen.height - buyExtraCoins.guiTexture.pixelInset.height,
																              (lerp - 1.5f) * 2),
															 		    	   buyExtraCoins.guiTexture.pixelInset.width,
																  			   buyExtraCoins.guiTexture.pixelInset.height);
					}
					

                    // Меню
					// Показываем
					menuButton.guiTexture.enabled = true;
					menuButton.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
					// In the full layout, menu, reload and next end at 390, 525 and 660 of an 800
					// px wide reference. Their times are lerp, lerp − 0.5 and lerp − 1, so they
					// arrive at 0.25, 0.375 and 0.5 s.
					menuButton.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, Screen.width * 390 / 800, lerp),
					                                            Screen.height * 0.005f,
                        	                                    Screen.width * 130 / 800,
                        	                                    Screen.height * 100 / 480);
																
					// Рестарт уровня
					// Показываем
					reloadButton.guiTexture.enabled = true;
					reloadButton.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
					reloadButton.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, Screen.width * 525 / 800, lerp - 0.5f), Screen.height * 0.005f, Screen.width * 130 / 800, Screen.height * 100 / 480);

					// Показать следующий уровень
					// Показываем
					nextButton.guiTexture.enabled = true;
					nextButton.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
					nextButton.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width, Screen.width * 660 / 800, lerp - 1f), Screen.height * 0.005f, Screen.width * 130 / 800, Screen.height * 100 / 480);

					// Кнопка ФейсБука
					// Показываем
					buttonFaceBook.guiTexture.enabled = true;
					buttonFaceBook.guiTexture.pixelInset = new Rect(Mathf.Lerp(0 - Screen.width / 8 ,
					                                                               Screen.width * 60 / 800 ,
					                                                               lerp - 1.0f),
					                                                -Screen.height / 4.8f / 5.0f, 
					                                                (float)Screen.width / 8, 
					                                                (float)Screen.height * 100 / 480);

					// Кнопка Твиттера
					// Показываем
					buttonTwitter.guiTexture.enabled = true;
					buttonTwitter.guiTexture.pixelInset = new Rect(Mathf.Lerp(0 - Screen.width / 8 ,
					                                                               Screen.width * 180 / 800 ,
					                                                               lerp),
					                                               -Screen.height / 4.8f / 5.0f, 
					                                               (float)Screen.width / 8, 
					                                               (float)Screen.height * 100 / 480);
                }




                // At lerp 2 (0.5 s into step 6), every clamped slide has reached its target. This
                // block then writes progress once and leaves for step 7.
                if (lerp > 2f)
				{
					// A Unity object converts to true only when it exists, so the ring plays only
					// when the purchase button is present.
					if (buyExtraCoins)
						mySound.playClip(mySound.ring, transform, StaticScript.soundVol, 1f, false, "audioClip");

					// The stored unlock position is read before anything is written, so the
					// comparisons below use the values from before this level was finished.
					int VcurrentLevel = ObscuredPrefs.GetInt("unlockedLevel");
					int VcurrentWorld = ObscuredPrefs.GetInt("unlockedWorld");

					int VtempLevel = levelStage;
					int VtempWorld = levelWorld;

					// For stages below 21, "notPerfect" is set to the world, then the next stage
					// padded to two digits. For example, world 3 stage 4 gives "305", and world 3
					// stage 12 gives "313".
					if (VtempLevel < 21)
					{
						if (VtempLevel + 1 < 10)
						{
							ObscuredPrefs.SetString("notPerfect", "" + VtempWorld + "0" + (VtempLevel + 1));
						}
						else
						{
							ObscuredPrefs.SetString("notPerfect", "" + VtempWorld + "" + (VtempLevel + 1));
						}

						// The next stage is unlocked only when this level is at or beyond the
						// stored unlock point. For example, with the stored level at 6, replaying
						// world 3 stage 4 leaves it at 6, while finishing stage 6 raises it to 7.
						if (VtempWorld >= VcurrentWorld)
						{
							if (VtempLevel >= VcurrentLevel)
							{
								ObscuredPrefs.SetInt("unlockedLevel", VtempLevel + 1);
							}
						}
					}
					else if (VtempLevel == 21)
					{
						// Finishing world 10 stage 21 fixes the stored position at world 10 stage
						// 21, with "1021" as the string.
						if (VtempWorld == 10)
						{

							ObscuredPrefs.SetString("notPerfect", "1021");
							ObscuredPrefs.SetInt("unlockedLevel", 21);
							ObscuredPrefs.SetInt("unlockedWorld", 10);

						}
						else
						{
							// Any other final stage points at stage 01 of the next world. For
							// example, world 2 gives "301". If this was the furthest progress,
							// world + 1 stage 1 is unlocked.
							ObscuredPrefs.SetString("notPerfect", "" + (VtempWorld + 1) + "01");
							if (VtempWorld >= VcurrentWorld)
							{
								if (VtempLevel >= VcurrentLevel)
								{
									ObscuredPrefs.SetInt("unlockedLevel", 1);
									ObscuredPrefs.SetInt("unlockedWorld", VtempWorld + 1);
								}
							}
						}

						// actualWorld maps the finished world onto 1–5. World 10 gives 5, worlds 5
						// to 9 give world − 4 (so 5 gives 1 and 7 gives 3), and lower worlds give
						// world + 1 (so 3 gives 4).
						if (VtempWorld == 10)
						{
							ObscuredPrefs.SetInt("actualWorld", 5);
						}
						else
						{
							if (VtempWorld >= 5)
							{
								ObscuredPrefs.SetInt("actualWorld", VtempWorld - 4);
							}
							else
							{
								ObscuredPrefs.SetInt("actualWorld", VtempWorld + 1);

							}
						}

						
					}
		
					

					// The "Perfect" string is written only when the four prefs keyed levelCode + 1
					// to + 4 each hold world × 123 + stage × 34, plus 45, 90, 135 or 180
					// respectively. For example, world 2 stage 3 expects 393, 438, 483 and 528.
					if ( 
							ObscuredPrefs.GetInt("" + (levelCode + 1)) == VtempWorld * 123 + VtempLevel * 34 + 45 && 
							ObscuredPrefs.GetInt("" + (levelCode + 2)) == VtempWorld * 123 + VtempLevel * 34 + 90 && 
							ObscuredPrefs.GetInt("" + (levelCode + 3)) == VtempWorld * 123 + VtempLevel * 34 + 135 && 
							ObscuredPrefs.GetInt("" + (levelCode + 4)) == VtempWorld * 123 + VtempLevel * 34 + 180
						)
					{
						// The "Perfect" string uses the same next-stage format as "notPerfect"
						// above, so both strings name the same stage whenever the check passes.
						if (VtempLevel < 21)
						{
							if (VtempLevel + 1 < 10)
							{
								ObscuredPrefs.SetString("Perfect", "" + VtempWorld + "0" + (VtempLevel + 1));
							}
							else
							{
								ObscuredPrefs.SetString("Perfect", "" + VtempWorld + "" + (VtempLevel + 1));
							}

						}
						else if (VtempLevel == 21)
						{
							if (VtempWorld == 10)
							{
								ObscuredPrefs.SetString("Perfect", "1021");
							}
							else
							{
								ObscuredPrefs.SetString("Perfect", "" + (VtempWorld + 1) + "01");
							}

						}

						
					}

					// Step 7 starts with joyX at 1, so the joystick cursor starts on the mission
					// list.
					finishSceneTimer = Time.timeSinceLevelLoad;
					finishSceneStep = 7;
					joyX = 1;
				}
            }
            else if (finishSceneStep == 88)
            {
                //rating
                if (ObscuredPrefs.GetInt("gameStartedGame") > 0)
                {
                    // Reached when the gameStartedGame pref is above zero. The rating prompt is
                    // skipped, and step 8 starts with the cursor on the mission list.
                    finishSceneTimer = Time.timeSinceLevelLoad;
                    finishSceneStep = 8;
                    joyX = 1;
                }
                else
                {
                    // Otherwise ratePopUp is called on every pass, and the screen stays in step 88
                    // until it returns true.
                    if (ratePopUp())
                    {
                        finishSceneTimer = Time.timeSinceLevelLoad;
                        finishSceneStep = 8;
                        joyX = 1;
                    }
                }
            }
            else if (finishSceneStep == 8)
            {
                // Step 8 has three branches, matching step 6's layouts. Within each branch,
                // textures are reset every call before any touch may swap in a pressed texture, so
                // the pressed look lasts only while a finger is on the button.
                if (levelStage == 21 && ((levelWorld == 5 && !finishedNormal) || (levelWorld == 10 && !finishedRage)))
                {
                    nextButton.guiTexture.texture = buttons[4];
                    // A vertical stick push scrolls the mission box by 0.01 per call. After each
                    // move, y is clamped between 0 and 0.1 × (missions.Length − 7). For example,
                    // 12 missions allow scrolling up to 0.5.
                    if (!menuJoy && (Input.GetAxis(buttonConfig.VAxis) > 0.9f))
                    {
                        missionBox.transform.position = missionBox.transform.position + new Vector3(0, 0.01f, 0);
                        if (missionBox.transform.position.y < 0)
                        {
                            missionBox.transform.position = new Vector3(0, 0, 0);
                        }
                        else if (missionBox.transform.position.y > 0.1f * (StaticScript.missions.Length - 7))
                        {
                            missionBox.transform.position = new Vector3(0, 0.1f * (StaticScript.missions.Length - 7), 0);
                        }
                    }
                    else if (!menuJoy && (Input.GetAxis(buttonConfig.VAxis) < -0.9f))
                    {
                        missionBox.transform.position = missionBox.transform.position - new Vector3(0, 0.01f, 0);
                        if (missionBox.transform.position.y < 0)
                        {
                            missionBox.transform.position = new Vector3(0, 0, 0);
                        }
                        else if (missionBox.transform.position.y > 0.1f * (StaticScript.missions.Length - 7))
                        {
                            missionBox.transform.position = new Vector3(0, 0.1f * (StaticScript.missions.Length - 7), 0);
                        }

                    }

                    // In this branch, the action key and Escape both continue to the next scene
                    // through step 20.
                    if (Input.GetKeyDown(buttonConfig.bAction) || Input.GetKeyDown(KeyCode.Escape))
                    {
                        finishSceneTimer = Time.timeSinceLevelLoad;
                        finishSceneStep = 20;

                    }

                    // Each touch is tested separately, so one finger can drag the list while
                    // another presses a button in the same frame.
                    for (int i = 0; i < Input.touchCount; i++)
                    {
                        //Если палец движется ...
                        if (Input.GetTouch(i).phase == TouchPhase.Moved)
                        {
                            Touch touch = Input.GetTouch(i);
                            // A drag scrolls the list only in the left part of the screen (x <
                            // width × 350 / 800). The vertical limit is computed from the screen
                            // width, not the height.
                            if (touch.position.x < Screen.width * 350 / 800)
                            {
                                touch = Input.GetTouch(i);
                                if (touch.position.y > Screen.width * 70 / 480)
                                {
                                    // The finger's movement since the last frame is divided by 40.
                                    // For example, an upward drag of 20 px moves the box up 0.5.
                                    // Both clamps then run.
                                    missionBox.transform.position += new Vector3(0, Input.GetTouch(i).deltaPosition.y / 40, 0);
                                    if (missionBox.transform.position.y < 0)
                                    {
                                        missionBox.transform.position = new Vector3(0, 0, 0);
                                    }
                                    if (missionBox.transform.position.y > 0.1f * (StaticScript.missions.Length - 7))
                                    {
                                        missionBox.transform.position = new Vector3(0, 0.1f * (StaticScript.missions.Length - 7), 0);
                                    }
                                }
                            }
                        }

                        // A touch inside the next button's x range and the bottom fifth of the
                        // screen swaps in the pressed texture. For example, on a 720 px tall
                        // screen this is y below 144 px, using integer division.
                        if (Input.GetTouch(i).position.x > nextButton.guiTexture.pixelInset.x)
                        {
                            if (Input.GetTouch(i).position.x < nextButton.guiTexture.pixelInset.x + nextButton.guiTexture.pixelInset.width)
                            {
                                if (Input.GetTouch(i).position.y < Screen.height / 5)
                                {
                                    nextButton.guiTexture.texture = buttons[5];
                                }
                            }
                        }

                        // Only a lift-off inside the same area triggers the action. Sliding off
                        // the button before release cancels it.
                        if (Input.GetTouch(i).phase == TouchPhase.Ended)
                        {
                            if (Input.GetTouch(i).position.x > nextButton.guiTexture.pixelInset.x)
                            {
                                if (Input.GetTouch(i).position.x < nextButton.guiTexture.pixelInset.x + nextButton.guiTexture.pixelInset.width)
                                {
                                    if (Input.GetTouch(i).position.y < Screen.height / 5)
                                    {

                                        finishSceneTimer = Time.timeSinceLevelLoad;
                                        finishSceneStep = 20;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (levelStage == 21 && levelWorld == 10 && finishedRage)
                {
                    // For finished world 10, every control is reset to its normal texture and half
                    // alpha on each call. The selected one is then raised to full alpha below.
                    reloadButton.guiTexture.texture = buttons[2];
                    menuButton.guiTexture.texture = buttons[0];
                    buttonFaceBook.guiTexture.texture = buttons[12];
                    buttonTwitter.guiTexture.texture = buttons[14];
                    coinInTheCorner.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
                    reloadButton.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
                    menuButton.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
                    buttonFaceBook.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
                    buttonTwitter.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
                    if (buyExtraCoins != null)
                    {
                        buyExtraCoins.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
                    }

                    // menuJoy clears only when both axes are back inside ±0.1. Holding the stick
                    // therefore moves the cursor one slot per push, not once per frame.
                    if (Input.GetAxis(buttonConfig.VAxis) > -0.1f && Input.GetAxis(buttonConfig.VAxis) < 0.1f &&
                        Input.GetAxis(buttonConfig.HAxis) > -0.1f && Input.GetAxis(buttonConfig.HAxis) < 0.1f)
                    {
                        menuJoy = false;
                    }

                    if (!menuJoy)
                    {
                        // joyX runs up to 6 here. Moving left can reach 0 (the purchase button)
                        // only when buyExtraCoins exists; otherwise it stops at 1.
                        if (Input.GetAxis(buttonConfig.HAxis) > 0.9f && joyX < 6)
                        {
                            joyX++;
                            menuJoy = true;
                            menuMove();
                        }

                        else if (buyExtraCoins && Input.GetAxis(buttonConfig.HAxis) < -0.9f && joyX > 0)
                        {
                            joyX--;
                            menuJoy = true;
                            menuMove();

                        }
                        else if (Input.GetAxis(buttonConfig.HAxis) < -0.9f && joyX > 1)
                        {
                            joyX--;
                            menuJoy = true;
                            menuMove();

                        }
                    }


                    // In this branch, cursor slots map as follows: 0 purchase, 1 mission list, 2
                    // Facebook, 3 Twitter, 4 menu, 5 reload, 6 corner coin. The selected control
                    // is shown by setting its alpha to 1.
                    if (joyX == 0)
                    {
                        if (buyExtraCoins != null)
                        {
                            buyExtraCoins.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 1f);
                        }
                    }

                    else if (joyX == 1)
                    {
                        // Scrolling with the stick is possible only while the cursor is on the
                        // mission list. The `!menuJoy` test means a vertical push made while the
                        // stick is still engaged from a horizontal move does not scroll.
                        if (!menuJoy && Input.GetAxis(buttonConfig.VAxis) > 0.9f)
                        {
                            missionBox.transform.position = missionBox.transform.position + new Vector3(0, 0.01f, 0);
                            if (missionBox.transform.position.y < 0)
                            {
                                missionBox.transform.position = new Vector3(0, 0, 0);
                            }
                            else if (missionBox.transform.position.y > 0.1f * (StaticScript.missions.Length - 7))
                            {
                                missionBox.transform.position = new Vector3(0, 0.1f * (StaticScript.missions.Length - 7), 0);
                            }
                        }
                        else if (!menuJoy && (Input.GetAxis(buttonConfig.VAxis) < -0.9f))
                        {
                            missionBox.transform.position = missionBox.transform.position - new Vector3(0, 0.01f, 0);
                            if (missionBox.transform.position.y < 0)
                            {
                                missionBox.transform.position = new Vector3(0, 0, 0);
                            }
                            else if (missionBox.transform.position.y > 0.1f * (StaticScript.missions.Length - 7))
                            {
                                missionBox.transform.position = new Vector3(0, 0.1f * (StaticScript.missions.Length - 7), 0);
                            }
                        }

                        // On the mission list, cancel goes to the main menu through step 22, and
                        // restart goes to step 21 after calling menuExit. This branch has no
                        // next-level action.
                        if (Input.GetKeyDown(buttonConfig.bCancel))
                        {
                            finishSceneTimer = Time.timeSinceLevelLoad;
                            finishSceneStep = 22;
                        }

                        else if (Input.GetKeyDown(buttonConfig.bRestart))
                        {
                            finishSceneTimer = Time.timeSinceLevelLoad;
                            finishSceneStep = 21;
                            menuExit();

                        }
                    }

                    else if (joyX == 2)
                    {
                        buttonFaceBook.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 1f);
                    }

                    else if (joyX == 3)
                    {
                        buttonTwitter.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 1f);
                    }

                    else if (joyX == 4)
                    {
                        menuButton.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 1f);
                    }

                    else if (joyX == 5)
                    {
                        reloadButton.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 1f);
                    }

                    else if (joyX == 6)
                    {
                        coinInTheCorner.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 1f);
                    }

                    // The action key runs the selected slot. Slot 1 has no entry here, and slot 6
                    // leads to step 25 instead of a next level.
                    if (Input.GetKeyDown(buttonConfig.bAction))
                    {
                        if (joyX == 0)
                        {
                            finishSceneTimer = Time.timeSinceLevelLoad;
                            finishSceneStep = 54;
                        }

                        else if (joyX == 2)
                        {
                            openFaceBookLevel();

                        }

                        else if (joyX == 3)
                        {
                            openTwitterLevel();
                        }

                        else if (joyX == 4)
                        {
                            finishSceneTimer = Time.timeSinceLevelLoad;
                            finishSceneStep = 22;
                        }

                        else if (joyX == 5)
                        {
                            finishSceneTimer = Time.timeSinceLevelLoad;
                            finishSceneStep = 21;
                            menuExit();
                        }

                        else if (joyX == 6)
                        {
                            finishSceneTimer = Time.timeSinceLevelLoad;
                            finishSceneStep = 25;
                        }
                    }

                    // Escape always leads back to the main menu here, whatever the cursor
                    // position.
                    if (Input.GetKeyDown(KeyCode.Escape))
                    {
                        finishSceneTimer = Time.timeSinceLevelLoad;
                        finishSceneStep = 22;

                    }



                    for (int i = 0; i < Input.touchCount; i++)
                    {
                        //Если палец движется ...
                        if (Input.GetTouch(i).phase == TouchPhase.Moved)
                        {

                            if (Input.GetTouch(i).position.x < Screen.width * 350 / 800)
                            {
                                if (Input.GetTouch(i).position.y > Screen.width * 70 / 480)
                                {
                                    missionBox.transform.position += new Vector3(0, Input.GetTouch(i).deltaPosition.y / 40, 0);
                                    if (missionBox.transform.position.y < 0)
                                    {
                                        missionBox.transform.position = new Vector3(0, 0, 0);
                                    }
                                    if (missionBox.transform.position.y > 0.1f * (StaticScript.missions.Length - 7))
                                    {
                                        missionBox.transform.position = new Vector3(0, 0.1f * (StaticScript.missions.Length - 7), 0);
                                    }
                                }
                            }

                        }

                        // Touching the top-right corner area (x > width × 65 / 80, y > height × 41
                        // / 48) darkens the corner coin while held. For example, at 1280 × 720
                        // that area is x > 1040 and y > 615.
                        if (Input.GetTouch(i).position.x > Screen.width * 65 / 80)
                        {
                            if (Input.GetTouch(i).position.y > Screen.height * 41 / 48)
                            {
                                coinInTheCorner.guiTexture.color = new Color(0.3f, 0.3f, 0.3f, 0.5f);
                            }
                        }


                        // Reload and menu are hit-tested like the next button: inside their x
                        // range and within the bottom fifth of the screen.
                        if (Input.GetTouch(i).position.x > reloadButton.guiTexture.pixelInset.x)
                        {
                            if (Input.GetTouch(i).position.x < reloadButton.guiTexture.pixelInset.x + reloadButton.guiTexture.pixelInset.width)
                            {
                                if (Input.GetTouch(i).position.y < Screen.height / 5)
                                {

                                    reloadButton.guiTexture.texture = buttons[3];
                                }
                            }
                        }

                        if (Input.GetTouch(i).position.x > menuButton.guiTexture.pixelInset.x)
                        {
                            if (Input.GetTouch(i).position.x < menuButton.guiTexture.pixelInset.x + menuButton.guiTexture.pixelInset.width)
                            {
                                if (Input.GetTouch(i).position.y < Screen.height / 5)
                                {
                                    menuButton.guiTexture.texture = buttons[1];
                                }
                            }
                        }

                        // For the sharing buttons, the vertical test only requires the touch to be
                        // below the button's top edge. Any touch under that line within the
                        // button's x range counts.
                        if (Input.GetTouch(i).position.x > buttonFaceBook.guiTexture.pixelInset.x)
                        {
                            if (Input.GetTouch(i).position.x < buttonFaceBook.guiTexture.pixelInset.x + buttonFaceBook.guiTexture.pixelInset.width)
                            {
                                if (Input.GetTouch(i).position.y < buttonFaceBook.guiTexture.pixelInset.y + buttonFaceBook.guiTexture.pixelInset.height)
                                {
                                    buttonFaceBook.guiTexture.texture = buttons[13];
                                }
                            }
                        }

                        if (Input.GetTouch(i).position.x > buttonTwitter.guiTexture.pixelInset.x)
                        {
                            if (Input.GetTouch(i).position.x < buttonTwitter.guiTexture.pixelInset.x + buttonTwitter.guiTexture.pixelInset.width)
                            {
                                if (Input.GetTouch(i).position.y < buttonTwitter.guiTexture.pixelInset.y + buttonTwitter.guiTexture.pixelInset.height)
                                {
                                    buttonTwitter.guiTexture.texture = buttons[15];
                                }
                            }
                        }

                        // All release actions are checked independently. If one release lies in
                        // several areas, each matching one sets finishSceneStep, and the last one
                        // checked wins.
                        if (Input.GetTouch(i).phase == TouchPhase.Ended)
                        {
                            // The purchase area is the top-left region: x < width × 33 / 80 and y
                            // > height × 410 / 480. For example, at 1280 × 720 that is x < 528 and
                            // y > 615. It responds only when the purchase button exists.
                            if (buyExtraCoins != null)
                            {
                                if (Input.GetTouch(i).position.x < Screen.width * 33 / 80)
                                {
                                    if (Input.GetTouch(i).position.y > Screen.height * 410 / 480)
                                    {
                                        buyExtraCoins.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 1f);

                                        finishSceneTimer = Time.timeSinceLevelLoad;
                                        finishSceneStep = 54;
                                    }
                                }

                            }

                            if (Input.GetTouch(i).position.x > reloadButton.guiTexture.pixelInset.x)
                            {
                                if (Input.GetTouch(i).position.x < reloadButton.guiTexture.pixelInset.x + reloadButton.guiTexture.pixelInset.width)
                                {
                                    if (Input.GetTouch(i).position.y < Screen.height / 5)
                                    {
                                        finishSceneTimer = Time.timeSinceLevelLoad;
                                        finishSceneStep = 21;
                                        menuExit();
                                    }
                                }
                            }

                            if (Input.GetTouch(i).position.x > menuButton.guiTexture.pixelInset.x)
                            {
                                if (Input.GetTouch(i).position.x < menuButton.guiTexture.pixelInset.x + menuButton.guiTexture.pixelInset.width)
                                {
                                    if (Input.GetTouch(i).position.y < Screen.height / 5)
                                    {

                                        finishSceneTimer = Time.timeSinceLevelLoad;
                                        finishSceneStep = 22;
                                    }
                                }
                            }

                            // Releasing in the top-right corner area leads to step 25, the same
                            // target as selecting the corner coin with the joystick.
                            if (Input.GetTouch(i).position.x > Screen.width * 65 / 80)
                            {
                                if (Input.GetTouch(i).position.y > Screen.height * 41 / 48)
                                {
                                    finishSceneTimer = Time.timeSinceLevelLoad;
                                    finishSceneStep = 25;
                                }
                            }

                            if (Input.GetTouch(i).position.x > buttonFaceBook.guiTexture.pixelInset.x)
                            {
                                if (Input.GetTouch(i).position.x < buttonFaceBook.guiTexture.pixelInset.x + buttonFaceBook.guiTexture.pixelInset.width)
                                {
                                    if (Input.GetTouch(i).position.y < buttonFaceBook.guiTexture.pixelInset.y + buttonFaceBook.guiTexture.pixelInset.height)
                                    {
                                        openFaceBookLevel();
                                    }
                                }
                            }

                            if (Input.GetTouch(i).position.x > buttonTwitter.guiTexture.pixelInset.x)
                            {
                                if (Input.GetTouch(i).position.x < buttonTwitter.guiTexture.pixelInset.x + buttonTwitter.guiTexture.pixelInset.width)
                                {
                                    if (Input.GetTouch(i).position.y < buttonTwitter.guiTexture.pixelInset.y + buttonTwitter.guiTexture.pixelInset.height)
                                    {
                                        openTwitterLevel();
                                    }
                                }
                            }
                        }

                    }
                }
                else
                {
                    // The regular layout resets all six controls, including the next button, to
                    // normal texture and half alpha on every call.
                    if (buyExtraCoins != null)
                    {
                        buyExtraCoins.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
                    }
                    nextButton.guiTexture.texture = buttons[4];
                    reloadButton.guiTexture.texture = buttons[2];
                    menuButton.guiTexture.texture = buttons[0];
                    buttonFaceBook.guiTexture.texture = buttons[12];
                    buttonTwitter.guiTexture.texture = buttons[14];
                    coinInTheCorner.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
                    nextButton.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
                    reloadButton.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
                    menuButton.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
                    buttonFaceBook.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
                    buttonTwitter.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);


                    if (Input.GetAxis(buttonConfig.VAxis) > -0.1f && Input.GetAxis(buttonConfig.VAxis) < 0.1f &&
                        Input.GetAxis(buttonConfig.HAxis) > -0.1f && Input.GetAxis(buttonConfig.HAxis) < 0.1f)
                    {
                        menuJoy = false;
                    }

                    if (!menuJoy)
                    {
                        // This layout has one more slot than the finished-world-10 one, so joyX
                        // runs up to 7. Slot 6 is the next button and slot 7 the corner coin.
                        if (Input.GetAxis(buttonConfig.HAxis) > 0.9f && joyX < 7)
                        {
                            joyX++;
                            menuJoy = true;
                            menuMove();
                        }

                        else if (buyExtraCoins && Input.GetAxis(buttonConfig.HAxis) < -0.9f && joyX > 0)
                        {
                            joyX--;
                            menuJoy = true;
                            menuMove();

                        }
                        else if (Input.GetAxis(buttonConfig.HAxis) < -0.9f && joyX > 1)
                        {
                            joyX--;
                            menuJoy = true;
                            menuMove();

                        }
                    }


                    // Same highlighting scheme as above, with the next button at 6 and the corner
                    // coin at 7.
                    if (joyX == 0)
                    {
                        if (buyExtraCoins != null)
                        {
                            buyExtraCoins.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 1f);
                        }
                    }

                    else if (joyX == 1)
                    {
                        if (!menuJoy && Input.GetAxis(buttonConfig.VAxis) > 0.9f)
                        {
                            missionBox.transform.position = missionBox.transform.position + new Vector3(0, 0.01f, 0);
                            if (missionBox.transform.position.y < 0)
                            {
                                missionBox.transform.position = new Vector3(0, 0, 0);
                            }
                            else if (missionBox.transform.position.y > 0.1f * (StaticScript.missions.Length - 7))
                            {
                                missionBox.transform.position = new Vector3(0, 0.1f * (StaticScript.missions.Length - 7), 0);
                            }
                        }
                        else if (!menuJoy && (Input.GetAxis(buttonConfig.VAxis) < -0.9f))
                        {
                            missionBox.transform.position = missionBox.transform.position - new Vector3(0, 0.01f, 0);
                            if (missionBox.transform.position.y < 0)
                            {
                                missionBox.transform.position = new Vector3(0, 0, 0);
                            }
                            else if (missionBox.transform.position.y > 0.1f * (StaticScript.missions.Length - 7))
                            {
                                missionBox.transform.position = new Vector3(0, 0.1f * (StaticScript.missions.Length - 7), 0);
                            }
                        }

                        if (Input.GetKeyDown(buttonConfig.bCancel))
                        {
                            finishSceneTimer = Time.timeSinceLevelLoad;
                            finishSceneStep = 22;
                        }

                        else if (Input.GetKeyDown(buttonConfig.bAction))
                        {
                            // Here the action key on the mission list continues to the next level.
                            // The action check further down only handles the other slots.
                            finishSceneTimer = Time.timeSinceLevelLoad;
                            finishSceneStep = 20;
                        }

                        else if (Input.GetKeyDown(buttonConfig.bRestart))
                        {
                            finishSceneTimer = Time.timeSinceLevelLoad;
                            finishSceneStep = 21;
                            menuExit();

                        }
                    }

                    else if (joyX == 2)
                    {
                        buttonFaceBook.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 1f);
                    }

                    else if (joyX == 3)
                    {
                        buttonTwitter.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 1f);
                    }

                    else if (joyX == 4)
                    {
                        menuButton.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 1f);
                    }

                    else if (joyX == 5)
                    {
                        reloadButton.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 1f);
                    }

                    else if (joyX == 6)
                    {
                        nextButton.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 1f);
                    }

                    else if (joyX == 7)
                    {
                        coinInTheCorner.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 1f);
                    }

                    // Slot 6 continues through step 20 and slot 7 goes to step 25. The other slots
                    // behave as in the finished-world-10 branch.
                    if (Input.GetKeyDown(buttonConfig.bAction))
                    {
                        if (joyX == 0)
                        {
                            finishSceneTimer = Time.timeSinceLevelLoad;
                            finishSceneStep = 54;
                        }

                        else if (joyX == 2)
                        {
                            openFaceBookLevel();

                        }

                        else if (joyX == 3)
                        {
                            openTwitterLevel();
                        }

                        else if (joyX == 4)
                        {
                            finishSceneTimer = Time.timeSinceLevelLoad;
                            finishSceneStep = 22;
                        }

                        else if (joyX == 5)
                        {
                            finishSceneTimer = Time.timeSinceLevelLoad;
                            finishSceneStep = 21;
                            menuExit();
                        }

                        else if (joyX == 6)
                        {
                            finishSceneTimer = Time.timeSinceLevelLoad;
                            finishSceneStep = 20;
                        }

                        else if (joyX == 7)
                        {
                            finishSceneTimer = Time.timeSinceLevelLoad;
                            finishSceneStep = 25;
                        }
                    }

                    if (Input.GetKeyDown(KeyCode.Escape))
                    {
                        finishSceneTimer = Time.timeSinceLevelLoad;
                        finishSceneStep = 22;

                    }



                    // Touch handling matches the finished-world-10 branch. In addition, a press
                    // and release on the next button leads to step 20.
                    for (int i = 0; i < Input.touchCount; i++)
                    {
                        //Если палец движется ...
                        if (Input.GetTouch(i).phase == TouchPhase.Moved)
                        {
                            Touch touch = Input.GetTouch(i);
                            if (touch.position.x < Screen.width * 350 / 800)
                            {
                                touch = Input.GetTouch(i);
                                if (touch.position.y > Screen.width * 70 / 480)
                                {
                                    missionBox.transform.position += new Vector3(0, Input.GetTouch(i).deltaPosition.y / 40, 0);
                                    if (missionBox.transform.position.y < 0)
                                    {
                                        missionBox.transform.position = new Vector3(0, 0, 0);
                                    }
                                    if (missionBox.transform.position.y > 0.1f * (StaticScript.missions.Length - 7))
                                    {
                                        missionBox.transform.position = new Vector3(0, 0.1f * (StaticScript.missions.Length - 7), 0);
                                    }
                                }
                            }

                        }

                        if (Input.GetTouch(i).position.x > Screen.width * 65 / 80)
                        {
                            if (Input.GetTouch(i).position.y > Screen.height * 41 / 48)
                            {
                                coinInTheCorner.guiTexture.color = new Color(0.3f, 0.3f, 0.3f, 0.5f);
                            }
                        }

                        if (Input.GetTouch(i).position.x > nextButton.guiTexture.pixelInset.x)
                        {
                            if (Input.GetTouch(i).position.x < nextButton.guiTexture.pixelInset.x + nextButton.guiTexture.pixelInset.width)
                            {
                                if (Input.GetTouch(i).position.y < Screen.height / 5)
                                {
                                    nextButton.guiTexture.texture = buttons[5];
                                }
                            }
                        }

                        if (Input.GetTouch(i).position.x > reloadButton.guiTexture.pixelInset.x)
                        {
                            if (Input.GetTouch(i).position.x < reloadButton.guiTexture.pixelInset.x + reloadButton.guiTexture.pixelInset.width)
                            {
                                if (Input.GetTouch(i).position.y < Screen.height / 5)
                                {

                                    reloadButton.guiTexture.texture = buttons[3];
                                }
                            }
                        }

                        if (Input.GetTouch(i).position.x > menuButton.guiTexture.pixelInset.x)
                        {
                            if (Input.GetTouch(i).position.x < menuButton.guiTexture.pixelInset.x + menuButton.guiTexture.pixelInset.width)
                            {
                                if (Input.GetTouch(i).position.y < Screen.height / 5)
                                {
                                    menuButton.guiTexture.texture = buttons[1];
                                }
                            }
                        }

                        if (Input.GetTouch(i).position.x > buttonFaceBook.guiTexture.pixelInset.x)
                        {
                            if (Input.GetTouch(i).position.x < buttonFaceBook.guiTexture.pixelInset.x + buttonFaceBook.guiTexture.pixelInset.width)
                            {
                                if (Input.GetTouch(i).position.y < buttonFaceBook.guiTexture.pixelInset.y + buttonFaceBook.guiTexture.pixelInset.height)
                                {
                                    buttonFaceBook.guiTexture.texture = buttons[13];
                                }
                            }
                        }

                        if (Input.GetTouch(i).position.x > buttonTwitter.guiTexture.pixelInset.x)
                        {
                            if (Input.GetTouch(i).position.x < buttonTwitter.guiTexture.pixelInset.x + buttonTwitter.guiTexture.pixelInset.width)
                            {
                                if (Input.GetTouch(i).position.y < buttonTwitter.guiTexture.pixelInset.y + buttonTwitter.guiTexture.pixelInset.height)
                                {
                                    buttonTwitter.guiTexture.texture = buttons[15];
                                }
                            }
                        }

                        if (Input.GetTouch(i).phase == TouchPhase.Ended)
                        {
                            if (buyExtraCoins != null)
                            {
                                if (Input.GetTouch(i).position.x < Screen.width * 33 / 80)
                                {
                                    if (Input.GetTouch(i).position.y > Screen.height * 410 / 480)
                                    {
                                        buyExtraCoins.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 1f);

                                        finishSceneTimer = Time.timeSinceLevelLoad;
                                        finishSceneStep = 54;
                                    }
                                }

                            }

                            if (Input.GetTouch(i).position.x > nextButton.guiTexture.pixelInset.x)
                            {
                                if (Input.GetTouch(i).position.x < nextButton.guiTexture.pixelInset.x + nextButton.guiTexture.pixelInset.width)
                                {
                                    if (Input.GetTouch(i).position.y < Screen.height / 5)
                                    {
                                        finishSceneTimer = Time.timeSinceLevelLoad;
                                        finishSceneStep = 20;
                                    }
                                }
                            }

                            if (Input.GetTouch(i).position.x > reloadButton.guiTexture.pixelInset.x)
                            {
                                if (Input.GetTouch(i).position.x < reloadButton.guiTexture.pixelInset.x + reloadButton.guiTexture.pixelInset.width)
                                {
                                    if (Input.GetTouch(i).position.y < Screen.height / 5)
                                    {
                                        finishSceneTimer = Time.timeSinceLevelLoad;
                                        finishSceneStep = 21;
                                        menuExit();
                                    }
                                }
                            }

                            if (Input.GetTouch(i).position.x > menuButton.guiTexture.pixelInset.x)
                            {
                                if (Input.GetTouch(i).position.x < menuButton.guiTexture.pixelInset.x + menuButton.guiTexture.pixelInset.width)
                                {
                                    if (Input.GetTouch(i).position.y < Screen.height / 5)
                                    {

                                        finishSceneTimer = Time.timeSinceLevelLoad;
                                        finishSceneStep = 22;
                                    }
                                }
                            }

                            if (Input.GetTouch(i).position.x > Screen.width * 65 / 80)
                            {
                                if (Input.GetTouch(i).position.y > Screen.height * 41 / 48)
                                {
                                    finishSceneTimer = Time.timeSinceLevelLoad;
                                    finishSceneStep = 25;
                                }
                            }

                            if (Input.GetTouch(i).position.x > buttonFaceBook.guiTexture.pixelInset.x)
                            {
                                if (Input.GetTouch(i).position.x < buttonFaceBook.guiTexture.pixelInset.x + buttonFaceBook.guiTexture.pixelInset.width)
                                {
                                    if (Input.GetTouch(i).position.y < buttonFaceBook.guiTexture.pixelInset.y + buttonFaceBook.guiTexture.pixelInset.height)
                                    {
                                        openFaceBookLevel();
                                    }
                                }
                            }

                            if (Input.GetTouch(i).position.x > buttonTwitter.guiTexture.pixelInset.x)
                            {
                                if (Input.GetTouch(i).position.x < buttonTwitter.guiTexture.pixelInset.x + buttonTwitter.guiTexture.pixelInset.width)
                                {
                                    if (Input.GetTouch(i).position.y < buttonTwitter.guiTexture.pixelInset.y + buttonTwitter.guiTexture.pixelInset.height)
                                    {
                                        openTwitterLevel();
                                    }
                                }
                            }
                        }

                    }
                }
            }
            else if (finishSceneStep == 20)
            {
                // Step 20 lasts as long as kurtynaOut needs. The music change finishes in 0.25 s
                // because of the ×4 rate.
                float lerp = (Time.timeSinceLevelLoad - finishSceneTimer) * 4.0f;

                // After world 5 stage 21, the music pitch drops from 1 to 0. Everywhere else, the
                // volume rises from half of musicVol back to full musicVol.
                if (levelWorld == 5 && levelStage == 21)
                {
                    gameMusic.pitch = Mathf.Lerp(1f, 0f, lerp);
                }
                else
                {
                    gameMusic.volume = Mathf.Lerp(StaticScript.musicVol / 2, StaticScript.musicVol, lerp);
                }

                // The scene changes only once kurtynaOut(lerp) returns true. Until then the step
                // repeats on every call.
                if (kurtynaOut(lerp))
                {
                    // Free builds detour through the ad steps 30–32. They reach the same scene
                    // choice in step 35.
                    if (StaticScript.isAppFree)
                    {
                        finishSceneStep = 30;
                    }
                    else
                    {
                        if (levelStage < 21)
                        {
                            string tempLevelStr;
                            if (levelStage + 1 < 10)
                            {
                                // Scene names follow the world and the two-digit next stage. For
                                // example, world 3 stage 9 loads "310", and world 3 stage 11 loads
                                // "312".
                                tempLevelStr = "" + levelWorld + "0" + (levelStage + 1);
                            }
                            else
                            {
                                tempLevelStr = "" + levelWorld + "" + (levelStage + 1);
                            }

                            Application.LoadLevel(tempLevelStr);
                        }
                        else if (levelStage == 21)
                        {
							// Leaving world 5 stage 21 removes the "_muzyka" object before
							// loading. If finishedNormal is set, the next scene is "601";
							// otherwise it is "finishNormal".
							if (levelWorld == 5 && levelStage == 21)
							{
								Destroy(GameObject.Find ("_muzyka"));
								if (finishedNormal)
								{
									Application.LoadLevel("601");
								}
								else
								{
									 Application.LoadLevel("finishNormal");
								}                                
							}
							else if (levelWorld == 10 && levelStage == 21)
							{
								Application.LoadLevel("finishRage");
							}
							else
							{
								// Any other world's stage 21 loads stage 01 of the next world. For
								// example, world 2 loads "301".
								Application.LoadLevel("" + (levelWorld + 1) + "01");
							}
                        }
                    }


                }
            }
            else if (finishSceneStep == 30)
            {
                // If an interstitial is ready, it is played only when the current real time is
                // past chartBoostScript.adTimer. The screen then waits in step 31. Without a ready
                // ad, it waits a fixed delay in step 32.
                if (chartBoostScript.isMyInterstitialReady())
                {
                    if (Time.realtimeSinceStartup - chartBoostScript.adTimer > 0f)
                    {
                        chartBoostScript.playMyInterstitial();
                    }
                    finishSceneStep = 31;
                    // From here on, the timer uses Time.time instead of time since level load.
                    // Step 32 compares against Time.time, so the two must match.
                    finishSceneTimer = Time.time;
                }
                else
                {
                    finishSceneStep = 32;
                    finishSceneTimer = Time.time;
                }

            }
            else if (finishSceneStep == 31)
            {
                // Once the interstitial is no longer active, both free-build delay values are set
                // before the scene loads.
                if (!chartBoostScript.interstitialIsActive)
                {
                    finishSceneStep = 35;
                    StaticScript.freeAppErrorDelay = 4;
                    StaticScript.freeAppErrorRestartDelay = 1;
                }
            }
            else if (finishSceneStep == 32)
            {
                // Without an ad, step 35 begins once StaticScript.freeAppErrorDelay seconds have
                // passed.
                if (Time.time - finishSceneTimer > StaticScript.freeAppErrorDelay)
                {
                    finishSceneStep = 35;
                }
            }
            else if (finishSceneStep == 35)
            {
                // Picks the scene by the same rules as step 20. No curtain runs here, since step
                // 20 already closed it.
                if (levelStage < 21)
                {
                    string tempLevelStr;
                    if (levelStage + 1 < 10)
                    {
                        tempLevelStr = "" + levelWorld + "0" + (levelStage + 1);
                    }
                    else
                    {
                        tempLevelStr = "" + levelWorld + "" + (levelStage + 1);
                    }

                    Application.LoadLevel(tempLevelStr);
                }
                else if (levelStage == 21)
                {
					if (levelWorld == 5 && levelStage == 21)
					{
						Destroy(GameObject.Find ("_muzyka"));
						if (finishedNormal)
						{
							 Application.LoadLevel("601");
						}
						else
						{
							 Application.LoadLevel("finishNormal");
						}                                
					}
					else if (levelWorld == 10 && levelStage == 21)
					{
						 Application.LoadLevel("finishRage");
					}
					else
					{
						 Application.LoadLevel("" + (levelWorld + 1) + "01");
					}
                }
            }
            else if (finishSceneStep == 21)
            {
                float lerp = (Time.timeSinceLevelLoad - finishSceneTimer) * 4.0f;
                // Restart is driven by kurtyna, passing the current time on each call. Whatever
                // kurtyna does then decides how the restart completes.
                kurtyna(Time.timeSinceLevelLoad);
            }
            else if (finishSceneStep == 22)
            {
                float lerp = (Time.timeSinceLevelLoad - finishSceneTimer) * 4.0f;
                // Before the curtain closes, the current world (cast to a byte) and stage are
                // stored, so the main menu can read where the player left.
                StaticScript.levelExit = (byte)levelWorld;
                StaticScript.levelExitStage = levelStage;
                if (kurtynaOut(lerp))
                {
                    Application.LoadLevel("mainMenu");
                }
            }
            else if (finishSceneStep == 25)
            {
                float lerp = (Time.timeSinceLevelLoad - finishSceneTimer) * 4.0f;
                // Marks the exit with the value 77, which is distinct from the world number that
                // step 22 stores.
                StaticScript.levelExit = 77;
				
                // For worlds above 5, the pitch falls twice as fast as the curtain's lerp and
                // reaches 0 after 0.125 s.
                if (levelWorld > 5)
				{
					gameMusic.pitch = Mathf.Lerp(1f, 0f, lerp * 2f);
				}
				
				if (kurtynaOut(lerp))
                {
                    if (levelWorld > 5)
                    {
						// The clip is swapped to gameTheme, but its playback position is carried
						// over, so the new clip continues from the same time instead of
						// restarting.
						float musicTime = gameMusic.time;
            			gameMusic.clip = mySound.gameTheme;
						gameMusic.Play();
						gameMusic.time = musicTime;
                    }					
					Application.LoadLevel("mainMenu");
                }
            }
            else if (finishSceneStep == 54)
            {
                float lerp = (Time.timeSinceLevelLoad - finishSceneTimer) * 4.0f;
                // Same as step 25, but the exit value stored is 78.
                StaticScript.levelExit = 78;

                if (levelWorld > 5)
				{
					gameMusic.pitch = Mathf.Lerp(1f, 0f, lerp * 2f);
				}
				
				if (kurtynaOut(lerp))
                {
                    if (levelWorld > 5)
                    {
                        float musicTime = gameMusic.time;
                    	gameMusic.clip = mySound.gameTheme;
                        gameMusic.Play();
                        gameMusic.time = musicTime;
                    }

                    Application.LoadLevel("mainMenu");
                }
            }
        }
    }
}
