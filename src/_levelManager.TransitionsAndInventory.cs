/*
 * Runs the level's circle-wipe transitions, the start countdown and the on-screen inventory row
 * for power-ups and keys. odliczanieStartu reads Time.timeSinceLevelLoad on each call: it opens
 * the circle, shows and fades the countdown texture, grants movement and starts looping music.
 * kurtyna closes the circle from a recorded start time and then reloads the current level, either
 * directly or through the kurtynaWithAds step machine. Inventory items share slots 0–4, with 9
 * meaning absent: lokowanie hands out the next slot from iconCount, removingFromInventory closes
 * gaps, and iconReposition lays out the icons.
 */
using UnityEngine;

public partial class _levelManager : MonoBehaviour
{
	private void odliczanieStartu()
	{
		if(Time.timeSinceLevelLoad <= 0.25f)
		{
			// The circle grows from 0 to 1.5 screen widths over the first 0.25 s; at 0.125 s the
			// factor is 0.5, so the circle is 0.75 of the screen width. The four white panels
			// border it.
			float circleSize = Mathf.Lerp(0, Screen.width * 1.5f, Time.timeSinceLevelLoad * 4);
			circleTransition.guiTexture.pixelInset = new Rect(-circleSize/2,-circleSize/2,circleSize,circleSize);
			transitionWhite1.guiTexture.pixelInset = new Rect(0,-circleSize/2,Screen.width,-Screen.height/2);
			transitionWhite2.guiTexture.pixelInset = new Rect(0, circleSize/2,Screen.width, Screen.height/2);
			transitionWhite3.guiTexture.pixelInset = new Rect(-circleSize/2, 0, -Screen.width/2, Screen.height);
			transitionWhite4.guiTexture.pixelInset = new Rect( circleSize/2, 0,  Screen.width/2, Screen.height);
			if(loadingGUI != null)
			{
				// Lerp clamps its factor to 0–1, so the subtracted 0.3 holds the loading graphic
				// at 0.05 until the factor turns positive, and then it slides down off screen.
				loadingGUI.transform.position = new Vector3(0.5f, Mathf.Lerp(0.05f,-0.95f,(Time.timeSinceLevelLoad) * (4.0f/StaticScript.levelStartDelay) - 0.3f), 6);
			}
		}
		
		// This overlaps the circle branch between 0.2 and 0.25 s.
		if(Time.timeSinceLevelLoad >= 0.2f)
		{
			if(loadingGUI != null)
			{
				Destroy(loadingGUI);
			}
			if(StaticScript.kurtynaActive)
			{
				StaticScript.kurtynaActive = false;
			}
			// A null texture acts as a run-once guard, because the block assigns one. The 0.45
			// delay set here also sets how fast kurtyna later closes the circle.
			if(odliczanieGUI.guiTexture.texture == null)
			{
				StaticScript.levelStartDelay = 0.45f;
				odliczanieGUI.guiTexture.texture = buttons[16];
			    odliczanieGUI.guiTexture.pixelInset =new Rect(0,0,0,0);
				mySound.playClip(mySound.Go,transform,StaticScript.soundVol,1.2f,false,"audioClip");
			}
			
			if(Time.timeSinceLevelLoad >0.4f)
			{
				player.GetComponent<Animator>().enabled = true;
			}
			// The countdown grows to a third of the screen height over 0.5 s, reaching full size
			// at 0.7 s. The rect is centred, 3×size wide and 2×size high.
			float countdownSize = Mathf.Lerp(0, Screen.height/3, (Time.timeSinceLevelLoad - 0.2f) * 2);
			odliczanieGUI.guiTexture.pixelInset = new Rect(-countdownSize *1.5f, -countdownSize, 3*countdownSize, 2*countdownSize);
			
			// The pause button's alpha reaches its clamped 0.5 at 0.45 s. The countdown fades from
			// 0.5 to 0 between 0.45 and 0.7 s. The exact equality tests below work only because
			// Lerp lands exactly on these end values.
			pauseButton.guiTexture.color = new Color(0.5f,0.5f,0.5f,Mathf.Lerp(0,0.5f,(Time.timeSinceLevelLoad - 0.2f) * 4));
			odliczanieGUI.guiTexture.color = new Color(0.5f,0.5f,0.5f,Mathf.Lerp(0.5f,0,(Time.timeSinceLevelLoad - 0.45f) * 4));
	
			if(pauseButton.guiTexture.color.a == 0.5f)
			{
				playerScript.grantMovingPermission(true);
				movementGranted = true;
			}
			if(odliczanieGUI.guiTexture.color.a == 0.0f)
			{
				odliczanieDoStartuGUI.guiText.enabled = false;
				Destroy(odliczanieGUI);
				// The null check keeps the music from being created twice. DontDestroyOnLoad keeps
				// it playing across the level reloads that kurtyna triggers.
				if(gameMusic == null)
				{
					var musicObject = new GameObject("_muzyka");
					gameMusic = musicObject.AddComponent<AudioSource>();
					if(levelWorld <= 5)
					{
						gameMusic.clip = mySound.gameTheme;
					}
					else
					{
						gameMusic.clip = mySound.gameThemeRage;
					}
					gameMusic.loop = true;
					gameMusic.volume = StaticScript.musicVol;
					gameMusic.Play();
					
					DontDestroyOnLoad(musicObject);
				}

			}
		}
	}

	public void kurtyna(float timer)
	{
		restartInProgress = true;
		// A zero kurtynaTimer marks the first call. It records the caller's start time, resets
		// time scale and resets the ad step to 0.
		if(kurtynaTimer == 0.0f)
		{
			Time.timeScale = 1.0f;
			menuStep = 0;
			kurtynaTimer = timer;
		}
		if(!StaticScript.kurtynaActive)
		{
			if((Time.timeSinceLevelLoad - kurtynaTimer) > 0)
			{
				StaticScript.kurtynaActive = true;
			}
		}
		
		// The circle shrinks from 1.5 screen widths to 0. With levelStartDelay at 0.45 the factor
		// rises about 8.9 per second, so it closes in about 0.11 s.
		float circleSize = Mathf.Lerp(Screen.width*1.5f, 0, (Time.timeSinceLevelLoad - kurtynaTimer)* (4.0f/StaticScript.levelStartDelay));
		circleTransition.guiTexture.pixelInset = new Rect(-circleSize/2,-circleSize/2,circleSize,circleSize);
		transitionWhite1.guiTexture.pixelInset = new Rect(0,-circleSize/2,Screen.width,-Screen.height/2);
		transitionWhite2.guiTexture.pixelInset = new Rect(0, circleSize/2,Screen.width, Screen.height/2);
		transitionWhite3.guiTexture.pixelInset = new Rect(-circleSize/2, 0, -Screen.width/2, Screen.height);
		transitionWhite4.guiTexture.pixelInset = new Rect( circleSize/2, 0,  Screen.width/2, Screen.height);

		// The width is exactly 0 only once Lerp has clamped at its end.
		if(circleTransition.guiTexture.pixelInset.width == 0)
		{
			Time.timeScale = 1.0f;
			if(StaticScript.isAppFree)
			{
				kurtynaWithAds();
			}
			else
			{
				// The combined jump-and-helmet case must come first, or the jump-only branch would
				// catch it. Each refund reloads the level only when updateValues returns true.
				if(extraJumpGUI.guiTexture.enabled && helmet.activeSelf && jumpFromPowerUp && helmetFromPowerUp)
				{
					if(StaticScript.updateValues("jumpHelmetBack"))
					{
						Application.LoadLevel(Application.loadedLevel);
					}
				}
				else if(extraJumpGUI.guiTexture.enabled && jumpFromPowerUp)
				{
					if(StaticScript.updateValues("jumpBack"))
					{
						Application.LoadLevel(Application.loadedLevel);
					}
				}
				else if(helmet.activeSelf && helmetFromPowerUp)
				{
					if(StaticScript.updateValues("helmetBack"))
					{
						Application.LoadLevel(Application.loadedLevel);
					}
				}
				else
				{
					Application.LoadLevel(Application.loadedLevel);
				}
				StaticScript.kurtynaActive = false;
			}
		}
	}

	private void kurtynaWithAds()
	{
		// menuStep 0 decides whether to show an interstitial, 1 waits for it to close, 2 waits out
		// a fixed delay, and 10 reloads.
		switch(menuStep)
		{
		case 0:
			if(chartBoostScript.isMyInterstitialReady())
			{
				// When the ad cooldown has not passed, no ad plays, but step 1 is still entered.
				// It then moves on as soon as interstitialIsActive reads false.
				if(Time.realtimeSinceStartup - chartBoostScript.adTimer > 0)
				{
					chartBoostScript.playMyInterstitial();
				}
				menuStep = 1;
				finishSceneTimer = Time.time;
			}
			else
			{
				menuStep = 2;
				finishSceneTimer = Time.time;
			}
			break;
		case 1:
			if(!chartBoostScript.interstitialIsActive)
			{
				menuStep = 10;
			}
			break;
			// up to here interstitial code
		case 2:
			if((Time.time - finishSceneTimer) >StaticScript.freeAppErrorRestartDelay)
			{
				menuStep = 10;
			}
			break;
		case 10:
			// This uses the same refund order as the paid path in kurtyna.
			if(extraJumpGUI.guiTexture.enabled && helmet.activeSelf && jumpFromPowerUp && helmetFromPowerUp)
			{
				if(StaticScript.updateValues("jumpHelmetBack"))
				{
					Application.LoadLevel(Application.loadedLevel);
				}
			}
			else if(extraJumpGUI.guiTexture.enabled && jumpFromPowerUp)
			{
				if(StaticScript.updateValues("jumpBack"))
				{
					Application.LoadLevel(Application.loadedLevel);
				}
			}
			else if(helmet.activeSelf && helmetFromPowerUp)
			{
				if(StaticScript.updateValues("helmetBack"))
				{
					Application.LoadLevel(Application.loadedLevel);
				}
			}
			else
			{
				Application.LoadLevel(Application.loadedLevel);
			}
			StaticScript.kurtynaActive = false;
			break;
			// load level
		}
	}

	private void lokowanie(string name, bool state)
	{
		// Adding takes the next free slot. Adding extraJump and then magnet gives positions 0 and
		// 1, with iconCount at 2.
		if(state)
		{
		    switch(name)
		    {
		      case "extraJump": extraJumpPosition = iconCount; iconCount++; break;
              case "magnet": magnetPosition = iconCount; iconCount++; break;
              case "keyRed": keyRedPosition = iconCount; iconCount++; break;
              case "keyBlue": keyBluePosition = iconCount; iconCount++; break;
              case "keyGreen": keyGreenPosition = iconCount; iconCount++; break;
		    }
		}
		if(!state)
		{
            switch(name)
            {
              // Removal shifts the later items down before the removed item is marked absent with
              // 9. Removing extraJump from slot 0 moves magnet from 1 to 0 and leaves iconCount at
              // 1.
              case "extraJump": removingFromInventory(extraJumpPosition); extraJumpPosition = 9; iconCount--; break;
              case "magnet"   : removingFromInventory(magnetPosition);    magnetPosition     = 9; iconCount--; break;
              case "keyRed"   : removingFromInventory(keyRedPosition);    keyRedPosition     = 9; iconCount--; break;
              case "keyBlue"  : removingFromInventory(keyBluePosition);   keyBluePosition    = 9; iconCount--; break;
              case "keyGreen" : removingFromInventory(keyGreenPosition);  keyGreenPosition   = 9; iconCount--; break;
            }
		}
		
		// This runs even for names that match no case.
		iconReposition();
	}

	private void iconReposition()
	{
		// No layout happens after the level finishes or on the post screen.
		if(!levelFinished && !postScreen)
		{
		   
		    if(extraJumpPosition < 5)
		    {
		        // Slot x is inventoryStart + pos × (iconScale + iconGap), and the row sits iconGap
		        // below the top of the screen. With scale 64 and gap 8, slot 2 sits at
		        // inventoryStart + 144.
		        extraJumpGUI.guiTexture.pixelInset = new Rect( inventoryStart + (extraJumpPosition * ( iconScale + iconGap)), Screen.height - iconGap - iconScale, iconScale, iconScale);
			    extraJumpGUI.guiTexture.enabled = true;
		    }
		    else
		    {
		        extraJumpGUI.guiTexture.enabled = false;
		    }
		    if(magnetPosition < 5)
		    {
		        magnetGUI.guiTexture.pixelInset = new Rect( inventoryStart + (magnetPosition * ( iconScale + iconGap)), Screen.height - iconGap - iconScale, iconScale, iconScale);
			    magnetGUI.guiTexture.enabled = true;
		    }
		    else
		    {
		        magnetGUI.guiTexture.enabled = false;
		    }
		    if(keyRedPosition < 5)
		    {
		        keyRedGUI.guiTexture.pixelInset = new Rect( inventoryStart + (keyRedPosition * ( iconScale + iconGap)), Screen.height - iconGap - iconScale, iconScale, iconScale);
			    keyRedGUI.guiTexture.enabled = true;
		    }
		    else
		    {
		        keyRedGUI.guiTexture.enabled = false;
		    }
		    if(keyGreenPosition < 5)
		    {
		        KeyGreenGUI.guiTexture.pixelInset = new Rect( inventoryStart + (keyGreenPosition * ( iconScale + iconGap)), Screen.height - iconGap - iconScale, iconScale, iconScale);
			    KeyGreenGUI.guiTexture.enabled = true;
		    }
		    else
		    {
		        KeyGreenGUI.guiTexture.enabled = false;
		    }
		    if(keyBluePosition < 5)
		    {
		        keyBlueGUI.guiTexture.pixelInset = new Rect( inventoryStart + (keyBluePosition * ( iconScale + iconGap)), Screen.height - iconGap - iconScale, iconScale, iconScale);
			    keyBlueGUI.guiTexture.enabled = true;
		    }
		    else
		    {
		        keyBlueGUI.guiTexture.enabled = false;
		    }
		}
	}

	private void removingFromInventory(byte pos)
	{
        // When this guard skips, lokowanie still marks the item 9 and decrements iconCount without
        // shifting the others.
        if(!levelFinished && !postScreen)
	    {
            // The != 9 test keeps absent items at 9, since 9 is greater than any slot.
            if(extraJumpPosition > pos && extraJumpPosition != 9)
            {
                extraJumpPosition--;
            }
            
            if(magnetPosition > pos && magnetPosition != 9)
            {
                magnetPosition--;
            }
            
            if(keyRedPosition > pos && keyRedPosition != 9)
            {
                keyRedPosition--;
            }
            
            if(keyGreenPosition > pos && keyGreenPosition != 9)
            {
                keyGreenPosition--;
            }
            
            if(keyBluePosition > pos && keyBluePosition != 9)
            {
                keyBluePosition--;
            }
            
        }
	}

	public void extraJumpMsg(bool aktywne)
	{
		if(aktywne)
		{
		    // A position above 5 means the item is absent, so an active extra jump is added only
		    // once.
		    if(extraJumpPosition > 5)
		    {
			lokowanie("extraJump",true);
			menuPU();
            }
		}
		else if(!aktywne && extraJumpGUI.guiTexture.enabled == true)
		{
			// Clearing jumpFromPowerUp stops kurtyna from refunding the jump on reload.
			jumpFromPowerUp = false;
			lokowanie("extraJump",false);
		}
	}

	private void startBulletTimePu(float time)
	{
		// The first pickup sets the end time and shows the bar. A later pickup extends the running
		// one.
		if(!bulletBarPu.guiTexture.enabled)
		{
		   bulletPuTime = Time.timeSinceLevelLoad + time;
		   bulletPuTimeTemp = time;
		   bulletBarPu.guiTexture.enabled = true;
		   bulletBarPuShadow.guiTexture.enabled = true;
		   // barEnd depends on whether levelTime is below 10, below 100 or larger, and is scaled
		   // by aspectMulti.
		   if(levelTime < 10.0f)
		   {
		   	barEnd = -91*aspectMulti;
		   }
		   else if(levelTime < 100.0f)
		   {
		   	barEnd = -117*aspectMulti;
		   }
		   else
		   {
		   	barEnd = -143*aspectMulti;
		   }
		}
		else
		{
			// This holds the time left before the end. With the end at 20 s, now at 17 s and 5 s
			// added, the end moves to 25 s and bulletPuTimeTemp becomes 8.
			float remaining = Mathf.Abs(Time.timeSinceLevelLoad - bulletPuTime);
			bulletPuTime += time;
			bulletPuTimeTemp = time + remaining;
		    if(levelTime < 10.0f)
		    {
		    	barEnd = -91*aspectMulti;
		   }
		   else if(levelTime < 100.0f)
		   {
		   	barEnd = -117*aspectMulti;
		   }
		   else
		   {
		   	barEnd = -143*aspectMulti;
		   }
		}
	}

	private void startExtraMagnet(float time)
	{
		// An enabled magnet icon means the magnet is running, so this extends its end time the
		// same way bullet time is extended.
		if(!magnetGUI.guiTexture.enabled)
		{
		   magnetTime = Time.timeSinceLevelLoad + time;
			magnetMsg(true);
		   magnetTimeTemp = time;
		}
		else
		{
			float remaining = Mathf.Abs(Time.timeSinceLevelLoad - magnetTime);
			magnetTime += time;
			magnetTimeTemp = time + remaining;
		}
	}

	public void magnetMsg(bool aktywne)
	{
		if(aktywne)
		{
		    if(magnetPosition > 5)
		    {
			lokowanie("magnet",true);
			// The gravity scale is a quarter of the 4.85 restored on removal.
			player.rigidbody2D.gravityScale = 1.2125f;
			menuPU();
			}
		}
		else if(!aktywne)
		{
			lokowanie("magnet",false);
			player.rigidbody2D.gravityScale = 4.85f;
		}
	}

	public void keyRedMsg(bool aktywne)
	{
		if(aktywne)
		{
		    // Keys use the same absent-only guard as the power-ups but change no physics.
		    if(keyRedPosition > 5)
		    {
			    lokowanie("keyRed",true);
		    }
		}
		else if(!aktywne)
		{
			lokowanie("keyRed",false);
		}
	}

	public void keyBlueMsg(bool aktywne)
	{
		if(aktywne)
		{
		    if(keyBluePosition > 5)
		    {
			    lokowanie("keyBlue",true);
		    }
		}
		else if(!aktywne)
		{
			lokowanie("keyBlue",false);
		}
	}

	public void keyGreenMsg(bool aktywne)
	{
		if(aktywne)
		{
		    if(keyGreenPosition > 5)
		    {
			    lokowanie("keyGreen",true);
		    }
		}
		else if(!aktywne)
		{
			lokowanie("keyGreen",false);
		}
	}

	public void coinSilverMsg1()
	{
		menuCoin(false);
		coinSilver1 = true;
		coin1GUI.guiTexture.color = alphaColorSilver;
	}

	public void coinSilverMsg2()
	{
		menuCoin(false);
		coinSilver2 = true;
		// While coin 1's alpha is not 0.5, coin 2 takes the first slot and coin 1 moves to the
		// second.
		if(coin1GUI.guiTexture.color.a != 0.5f)
		{
		  coin2GUI.guiTexture.pixelInset = new Rect(iconGap, Screen.height - iconGap - iconScale, iconScale, iconScale);
		  coin1GUI.guiTexture.pixelInset = new Rect(iconGap*2 + iconScale, Screen.height - iconGap - iconScale, iconScale, iconScale);
	   	coin2GUI.guiTexture.color = alphaColorSilver;
		}
		coin2GUI.guiTexture.color = alphaColorSilver;
	}

	public void coinGoldMsg()
	{
		menuCoin(false);
		menuSwish();
		coin3GUI.guiTexture.color = alphaColorGold;
		// Collecting the gold coin ends the level. Setting levelFinished also stops iconReposition
		// and removingFromInventory from touching the inventory.
		levelFinished = true;
		bulletTimeActive = false;
		Time.timeScale = 1.0f;
		stopTimer = true;
	}
	
}
