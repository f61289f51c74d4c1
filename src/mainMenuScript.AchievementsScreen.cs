/*
 * Builds and runs the achievements screen as a state machine keyed on menuStep, with menuTime and
 * timer shared across the menu's screens. Steps 0, 50 and 60 create one bar per entry in
 * StaticScript.missions and read each stored value to show it as unlocked or locked with a price;
 * unlocked entries are reported to Google Play when it is connected. Steps 1, 51 and 61 animate
 * the screen in, and step 2 handles back, scroll and touch input. Step 3 animates out, destroys
 * the bars and hands control to the main menu at step 11.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class mainMenuScript : MonoBehaviour {
		
	void achievementsScreen(){
		// Steps 50 and 60 build the same screen as step 0 and move on to 51 and 61, so the caller
		// can tell later which path opened it.
		if (menuStep==0 || menuStep==50 || menuStep==60){
			timer=(Time.time-menuTime)*5;
			label.guiTexture.texture=buttons[18];
			button2.guiTexture.texture=buttons[6];
			menuBG.transform.position=new Vector3(menuBG.transform.position.x,menuBG.transform.position.y,0);
			menuBGoverlay.guiTexture.texture=buttons[61];
			menuBGoverlay.guiTexture.color=new Color(menuBGoverlay.guiTexture.color.r,menuBGoverlay.guiTexture.color.g,menuBGoverlay.guiTexture.color.b,0.5f);
			achievementsGroup.transform.position=Vector3.zero;
			
			bool googleConnected=false;
			if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED){
				googleConnected=true;
			}
			for (int i=0;i<StaticScript.missions.Length;i++){
				//#Create Bar
				GameObject newText;
				// Rows are 0.18 apart from the top: i=0 sits at y=0.73, and i=3 at 0.19.
				newText = (GameObject) Instantiate(textBar, new Vector3(0.5f, 0.73f-i*0.18f,-0.8f), Quaternion.identity);
				newText.transform.parent=achievementsGroup.transform;
				newText.name="achievementBar"+i;
				
				//#Get Price
				int achievementPrice=ObscuredPrefs.GetInt(StaticScript.missions[i]);
				// The stored int must divide evenly: after integer division by randGlobal, it must
				// be a multiple of i+29 (29 for the first mission), or an error is raised with the
				// mission index appended.
				if (achievementPrice/StaticScript.randGlobal%(i+29)!=0){
					StaticScript.error("107"+i);
				}
				achievementPrice=achievementPrice/StaticScript.randGlobal/(i+29);
				
				// After both divisions, a value of 999 marks the mission as unlocked; any other
				// value is shown as its price.
				if (achievementPrice==999){
					//Unlocked
					newText = (GameObject) Instantiate(yellowInstance, new Vector3(0.5f, 0.737f-i*0.18f,-0.7f), Quaternion.identity);
					newText.guiText.text=StaticScript.missions[i]+"\n"+StaticScript.missionsDescriptionsLine[i];
					// Font size scales with screen height using integer math: 30 at a 480 px
					// height, and 1080*30/480 = 67 on a 1080 px screen.
					newText.guiText.fontSize=Screen.height*30/480;
					newText.guiText.lineSpacing=0.9f;
					newText.guiText.alignment=TextAlignment.Center;
					newText.guiText.anchor=TextAnchor.MiddleCenter;
					newText.transform.parent=achievementsGroup.transform;
					newText.name="achievementUnlockedText"+i;
					newText.guiText.color=new Color(0.2118f, 0.26666f, 0.30196f, 1);
					newText.GetComponent<guiTextShadow>().updateShadow(2,0,null);
					if (googleConnected){
						SA_Singleton<GooglePlayManager>.instance.reportAchievement(StaticScript.missionsID[i]);
					}
				} else {
					//Locked
					newText.guiTexture.texture=buttons[64];
					newText = (GameObject) Instantiate(yellowInstance, new Vector3(0.39f, 0.73f-i*0.18f,-0.7f), Quaternion.identity);
					newText.guiText.text=StaticScript.missions[i];
					newText.guiText.fontSize=Screen.height*40/480;
					newText.guiText.lineSpacing=1;
					newText.guiText.alignment=TextAlignment.Center;
					newText.guiText.anchor=TextAnchor.MiddleCenter;
					newText.transform.parent=achievementsGroup.transform;
					newText.name="achievementLockedText"+i;
					newText.guiText.color=new Color(0.2118f, 0.26666f, 0.30196f, 1);
					newText.GetComponent<guiTextShadow>().updateShadow(2,0,null);
					newText = (GameObject) Instantiate(yellowInstance, new Vector3(0.83f, 0.73f-i*0.18f,-0.7f), Quaternion.identity);
					newText.guiText.text="`"+achievementPrice;
					newText.guiText.fontSize=Screen.height*50/480;
					newText.guiText.lineSpacing=1;
					newText.guiText.alignment=TextAlignment.Center;
					newText.guiText.anchor=TextAnchor.MiddleCenter;
					newText.transform.parent=achievementsGroup.transform;
					newText.name="achievementLockedPrice"+i;
					newText.guiText.color=new Color(0.2118f, 0.26666f, 0.30196f, 1);
					newText.GetComponent<guiTextShadow>().updateShadow(2,0,null);
				}
				
			}
			
			
			achievementsGroup.transform.position=new Vector3(0,-1,0);
			menuBG.transform.position=new Vector3(menuBG.transform.position.x,menuBG.transform.position.y,-1f);
						
			if (menuStep==0){
				menuStep=1;
			} else if (menuStep==50){
				menuStep=51;
			} else if (menuStep==60){
				menuStep=61;
			}
			menuTime=Time.time;
			mySound.playClipDelay("menuSwish",transform,StaticScript.soundVol,0.75f+Random.value/2f,0.5f,false,"audioClip");
		}
		if (menuStep==1 || menuStep==51 || menuStep==61){
			timer=(Time.time-menuTime)*5;
			// timer grows by 5 per second, so the fade runs over 0.2 s; Lerp clamps t, which holds
			// the label at half alpha afterwards.
			label.guiTexture.color=Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0f), new Color(0.5f, 0.5f, 0.5f, 0.5f), timer);
			if (menuStep==1){
				// With t = timer-1, the button only slides in while timer is between 1 and 2.
				button2.guiTexture.pixelInset=new Rect(Mathf.Lerp(Screen.width,Screen.width-button2.guiTexture.pixelInset.width,timer-1),0f,button2.guiTexture.pixelInset.width,button2.guiTexture.pixelInset.height);
			}
			achievementsGroup.transform.position=new Vector3(0,Mathf.Lerp(-1, 0, timer/2f),0);
			
			// timer passes 2 after 0.4 s, when the group has reached y=0 and the button is in
			// place.
			if (timer>2){
				menuStep=2;
				menuTime=Time.time;
			}
		}
		if (menuStep==2){
			button2.guiTexture.texture=buttons[6];
			if (Input.GetKeyUp(KeyCode.Escape)){
				menuTime=Time.time;
				menuStep=3;
				menuSwish();
				joyX=0;joyY=0;
				menuSwish();
			}
			if (Input.GetKeyDown(buttonConfig.bCancel)){
				menuTime=Time.time;
				menuStep=3;
				joyX=3;joyY=0;
				menuSwish();
			}
			if (Input.GetKeyDown(buttonConfig.bRestart)){
				StartScript.callGoogleListener();
			}
			
			// The axis must be pushed past ±0.9 before it scrolls.
			if (Input.GetAxis(buttonConfig.VAxis)<-0.9f || Input.GetAxis(buttonConfig.VAxis)>0.9f){
				achievementsGroup.transform.position+=new Vector3(0, Input.GetAxis(buttonConfig.VAxis)/50,0);
				
				if (achievementsGroup.transform.position.y<0){
					achievementsGroup.transform.position=new Vector3(0, 0,0);
				} else if (achievementsGroup.transform.position.y>(StaticScript.missions.Length-3)*0.18f){
					achievementsGroup.transform.position=new Vector3(0, (StaticScript.missions.Length-3)*0.18f,0);
				}
			}
			for(int i=0;i<Input.touchCount;i++){
				if (Input.GetTouch(i).position.x>button2.guiTexture.pixelInset.x){
					if (Input.GetTouch(i).position.y<Screen.height*13/48){
						button2.guiTexture.texture=buttons[7];
					}
				}
				if (Input.GetTouch(i).phase==TouchPhase.Moved){
					// Drags scroll only outside the button's area, using the same clamp as the
					// axis input.
					if (Input.GetTouch(i).position.x<button2.guiTexture.pixelInset.x || Input.GetTouch(i).position.y>button2.guiTexture.pixelInset.y+button2.guiTexture.pixelInset.height){
						achievementsGroup.transform.position+=new Vector3(0,Input.GetTouch(i).deltaPosition.y/50,0);
						
						if (achievementsGroup.transform.position.y<0){
							achievementsGroup.transform.position=new Vector3(0, 0,0);
						} else if (achievementsGroup.transform.position.y>(StaticScript.missions.Length-3)*0.18f){
							achievementsGroup.transform.position=new Vector3(0, (StaticScript.missions.Length-3)*0.18f ,0);
						}
					}
				}
				if (Input.GetTouch(i).phase==TouchPhase.Ended){
					if ((Input.GetTouch(i).position.x>label.guiTexture.pixelInset.x)){
						StartScript.callGoogleListener();
					}
					
					if ((Input.GetTouch(i).position.x>button2.guiTexture.pixelInset.x)){
						// 130/480 equals the 13/48 used for the highlight, so a release inside the
						// highlighted area goes back.
						if ((Input.GetTouch(i).position.y<Screen.height*130/480)){
							menuStep=3;
							menuTime=Time.time;
							menuSwish();
							joyX=0;joyY=0;
							menuSwish();
						}
					}
				}
			}
			
			
		} 
		if (menuStep==3){
			timer=(Time.time-menuTime)*5;
			// The fade uses timer-1, so it plays while timer runs from 1 to 2 during the exit.
			menuBGoverlay.guiTexture.color=Color.Lerp(new Color(menuBGoverlay.guiTexture.color.r,menuBGoverlay.guiTexture.color.g,menuBGoverlay.guiTexture.color.b, 0.5f), new Color(menuBGoverlay.guiTexture.color.r,menuBGoverlay.guiTexture.color.g,menuBGoverlay.guiTexture.color.b, 0f), timer-1);
			menuBG.guiTexture.color=Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0.5f), new Color(0.5f, 0.5f, 0.5f, 0f), timer-1);
			label.guiTexture.color=Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0.5f), new Color(0.5f, 0.5f, 0.5f, 0f), timer-1);
			button2.guiTexture.pixelInset=new Rect(Mathf.Lerp(Screen.width-button2.guiTexture.pixelInset.width,Screen.width,timer-1),0f,button2.guiTexture.pixelInset.width,button2.guiTexture.pixelInset.height);
			// Lerp starts from the current position each frame, so the group eases toward -1
			// instead of moving at a fixed speed.
			achievementsGroup.transform.position=new Vector3(0,Mathf.Lerp(achievementsGroup.transform.position.y, -1, timer/3f),0);
			
			
			if (timer>2){
				// Destroying the bars lets the next visit to step 0, 50 or 60 rebuild them without
				// duplicates.
				foreach (Transform child in achievementsGroup.transform){
					Destroy(child.gameObject);
				}
				button2.guiTexture.texture=buttons[8];
				menuType="main";
				menuStep=11;
				menuTime=Time.time;
				menuSwish();
			}
		}
	}
}
