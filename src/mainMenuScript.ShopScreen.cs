/*
 * Builds and runs the shop screen of the main menu as a step machine driven by the shared menuStep
 * field and the time stamp in menuTime. A build step creates the shop list and the five coin-pack
 * buttons as children of achievementsGroup and shopButtonsGroup, then timed steps slide them in,
 * handle keyboard, axis and touch input, and slide them out. The buy dialog, the in-app purchase
 * wait and the extra-coins panel (video and survey) are further steps that return to the idle step
 * 2. Child objects are found again later by the names given at build time, so build names and
 * lookups must stay in step. Each step block is a separate if, so a step set early in the method
 * can run its block in the same frame.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class mainMenuScript : MonoBehaviour {
	
 /// <summary>
 /// Called once per frame; only the block whose number matches menuStep does work. Steps 0/50/60
 /// build, 1/51/61 slide in, 2 is idle, 3 exits, 20–22 are the buy dialog, 30 and 109–111 are the
 /// coin purchase, 98 and 100–107 are the extra-coins panel, and 99 is a curtain transition. Most
 /// timers are (Time.time-menuTime) times 5 or 10, and Mathf.Lerp clamps its factor to 0..1, so a
 /// lerp with timer-1 holds its start value until timer passes 1.
 /// </summary>
 private void shopScreen(){ //Shop creation screen
	GameObject temp;
		int k;
		int d;
		int quantity;
		int dn;
		bool[] boughtItems;
		int[] boughtAmounts;
		
		//menu - generation screen
		if(menuStep==0 || menuStep==50 || menuStep==60){
			timer = (Time.time-menuTime)*5;			
			//back menu button appear
			label.guiTexture.texture = buttons[26];
			// The title label is shifted left by a tenth of the screen width here; the exit step
			// puts its x back to 0.
			label.guiTexture.pixelInset = new Rect(-Screen.width/10, Screen.height*38/48, Screen.width, Screen.height*10/48);
		
			//back menu button appear
			button2.guiTexture.texture =(Texture2D) buttons[6];
		
			//move background level behind the screen
			menuBG.transform.position = new Vector3(menuBG.transform.position.x,menuBG.transform.position.y,1);
			
			//move coin counter behind the screen
			coinTempValue = StaticScript.getCoins();
			// The counter is filled from the stored coin total; coinTempValue is what the slide-in
			// steps pass to coinCounterIn.
			coinCounter.guiText.text = "" + coinTempValue;
			coinCounter.guiText.fontSize = Screen.width*68/800; 
			coinCounter.transform.position = new Vector3(coinCounter.transform.position.x,coinCounter.transform.position.y,0.6f);
			coinCounter.GetComponent<guiTextShadow>().updateShadow(0, 0, null);
			//prepare overlay
			menuBGoverlay.guiTexture.texture = (Texture2D)buttons[62];
			// Overlay alpha starts at 0 and is raised to 0.5 by the slide-in step.
			menuBGoverlay.guiTexture.color = new Color(menuBGoverlay.guiTexture.color.r,menuBGoverlay.guiTexture.color.g,menuBGoverlay.guiTexture.color.b,0);
			
			//adjust buttons position so they are visible
			shopButtonsGroup.transform.position = Vector3.zero;
			//add 5 bar buttons
			for(d=0;d<5;d++){
				// Five buttons spaced 0.16 apart in viewport x: d=0 sits at 0.085 and d=4 at
				// 0.725. The group sits at zero while they are placed, then is moved down to hide
				// them.
				temp = Instantiate (textBar, new Vector3((float)(0.085+d*0.16),0.056f,0), Quaternion.identity) as GameObject;
				if(d==4){
					temp.guiTexture.texture = buttons[69]; //dodatkowe przyciski
				}else{	
					temp.guiTexture.texture = buttons[65]; //zwyk przyciski
				}
				temp.guiTexture.pixelInset = new Rect(-Screen.width*76/800, -Screen.height*49/480, Screen.width*16/80, Screen.height*12/48);
			
		
				temp.transform.parent=shopButtonsGroup.transform;
				// Names "shopButton0".."shopButton4" and "buyButton0".."buyButton4" are looked up
				// with GameObject.Find by the input and purchase steps.
				temp.name = "shopButton"+d;
			
				temp = Instantiate (yellowInstance, new Vector3((float)(0.085+d*0.16),(float)(0.056),0.1f), Quaternion.identity) as GameObject;
				temp.guiText.fontSize = Screen.width*32/800; 
				temp.guiText.lineSpacing = 1;
				temp.guiText.anchor = TextAnchor.MiddleCenter;
				temp.transform.parent=shopButtonsGroup.transform;
				temp.name = "buyButton"+d;
				temp.guiText.color = new Color((float)0.2118,(float)0.26666,(float)0.30196,1);
				// Fixed price labels for the four coin packs; the fifth button has its own texture
				// and goes to the extra-coins panel instead of a purchase.
				if(d==0){
					temp.guiText.text = "`100";
				}else if(d==1){
					temp.guiText.text = "`250";
				}else if(d==2){
					temp.guiText.text = "`600";
				}else if(d==3){
					temp.guiText.text = "`1400";
				}else if(d==4){
					temp.guiText.text = " More!";
				}
				
				temp.GetComponent<guiTextShadow>().updateShadow(2, 0, null);

			}
			// Group starts 0.2 below its place; the slide-in step lerps it back to 0.
			shopButtonsGroup.transform.position = new Vector3(0, -0.2f, 0);
			//move shop bar
			achievementsGroup.transform.position = Vector3.zero;
		// One bar per entry in StaticScript.shopItems, 0.18 apart from y 0.73 down, so bar k sits
		// at 0.73-k*0.18 inside achievementsGroup. Entries 0–3 get a name, a price and a stored
		// count; later entries get a name and a price only while still for sale.
		for(k=0;k<StaticScript.shopItems.Length;k++){
			temp = Instantiate (textBar, new Vector3(0.5f,(float)(0.73-k*0.18),-0.8f), Quaternion.identity) as GameObject;
			temp.transform.parent = achievementsGroup.transform;
			temp.name = "shopBar"+k;
			if(k < 4){
				temp.guiTexture.texture = buttons[64];
				temp = Instantiate (yellowInstance, new Vector3((float)(0.39),(float)(0.747-k*0.18),-0.7f), Quaternion.identity) as GameObject;
				temp.guiText.fontSize = Screen.width*35/800;
				temp.guiText.lineSpacing = 0.65f;
				temp.guiText.alignment = TextAlignment.Center;
				temp.guiText.anchor = TextAnchor.MiddleCenter;
				temp.transform.parent = achievementsGroup.transform;
				temp.name = "PowerUp"+k+"name";
				temp.guiText.color = new Color((float)0.2118,(float)0.26666,(float)0.30196,1);
				
				// The stored value is read from ObscuredPrefs under the item's name and turned
				// into a count: it is divided by StaticScript.randGlobal, checked against a
				// per-item factor, then divided by that factor with 1 taken off. With randGlobal 7
				// and factor 63, a stored 1764 gives 1764/7=252, 252/63=4, count 3.
				quantity = ObscuredPrefs.GetInt(StaticScript.shopItems[k]);
				
				if(k==0){
					// A value that is not a clean multiple reports through StaticScript.error with
					// "103" plus the index, e.g. "1032" for k=2; drawing still goes on with the
					// truncated count.
					if(quantity/StaticScript.randGlobal%63!=0){StaticScript.error("103"+k);}
					quantity = (quantity/StaticScript.randGlobal/63) - 1;
					temp.guiText.text = "Extra Jump\n<size="+(Screen.width*22/800)+">"+StaticScript.shopItemsDescriptions[k]+"</size>";
				}else if(k==1){
					if(quantity/StaticScript.randGlobal%12!=0){StaticScript.error("103"+k);}
					quantity = (quantity/StaticScript.randGlobal/12) - 1;
					temp.guiText.text = "Gravity Magnet\n<size="+(Screen.width*22/800)+">"+StaticScript.shopItemsDescriptions[k]+"</size>";
				}else if(k==2){
					if(quantity/StaticScript.randGlobal%86!=0){StaticScript.error("103"+k);}
					quantity = (quantity/StaticScript.randGlobal/86) - 1;
					temp.guiText.text = "Mighty Helmet\n<size="+(Screen.width*22/800)+">"+StaticScript.shopItemsDescriptions[k]+"</size>";
				}else if(k==3){
					if(quantity/StaticScript.randGlobal%95!=0){StaticScript.error("103"+k);}
					quantity = (quantity/StaticScript.randGlobal/95) - 1;
					temp.guiText.text = "Bullet Time\n<size="+(Screen.width*22/800)+">"+StaticScript.shopItemsDescriptions[k]+"</size>";
				}
				temp.GetComponent<guiTextShadow>().updateShadow(2, 0, null);
				
				//upgrade button
				temp = Instantiate (yellowInstance, new Vector3((float)(0.83),(float)(0.73-k*0.18),-0.7f), Quaternion.identity) as GameObject;
				// Price label for power-ups is always shown, since these can be bought again and
				// again.
				temp.guiText.text = "`" + StaticScript.shopPrices[k];
				temp.guiText.fontSize = Screen.width*50/800;
				temp.guiText.lineSpacing = 1;
				temp.guiText.alignment = TextAlignment.Center;
				temp.guiText.anchor = TextAnchor.MiddleCenter;
				temp.transform.parent=achievementsGroup.transform;
				temp.name ="PowerUp"+k+"price";
				temp.guiText.color = new Color((float)0.2118,(float)0.26666,(float)0.30196,1);
				temp.GetComponent<guiTextShadow>().updateShadow(2, 0, null);
				
				//quantity of available powerups
				temp = Instantiate (yellowInstance, new Vector3((float)(0.12),(float)(0.747-k*0.18),-0.7f), Quaternion.identity) as GameObject;
				// Count label named "PowerUp{k}count"; the purchase code finds it by this name to
				// write the new count after a buy.
				temp.guiText.text = "(" + quantity + ")\n<size="+(Screen.height*22/480)+">  </size>";
				temp.guiText.fontSize = Screen.height*30/480; 
				temp.guiText.lineSpacing = 0.65f;
				temp.guiText.alignment = TextAlignment.Center;
				temp.guiText.anchor = TextAnchor.MiddleCenter;
				temp.transform.parent=achievementsGroup.transform;
				temp.name ="PowerUp"+k+"count";
				temp.guiText.color = new Color((float)0.2118,(float)0.26666,(float)0.30196,1);
				temp.GetComponent<guiTextShadow>().updateShadow(2, 0, null); 
			}else{
				// For later items the stored value divided by randGlobal must equal 52+k or 17+k;
				// subtracting k leaves 52 or 17. With randGlobal 3 and k=5, a stored 171 gives 57,
				// minus 5 is 52.
				dn = ObscuredPrefs.GetInt(StaticScript.shopItems[k]);
	
				if(dn/StaticScript.randGlobal != 52+k && dn/StaticScript.randGlobal != 17+k){StaticScript.error("103"+k);}
			
					dn = (dn/StaticScript.randGlobal)-k;
				// 52 keeps the bar texture buttons[64], a name at x 0.39 and a price; any other
				// value gets texture buttons[63] and a centred name. The input code treats texture
				// buttons[64] as "can still be bought".
				if(dn==52){
					temp.guiTexture.texture = buttons[64];
					temp = Instantiate (yellowInstance, new Vector3((float)(0.39),(float)(0.747-k*0.18),-0.7f), Quaternion.identity) as GameObject;
				}else{	
					temp.guiTexture.texture = buttons[63];
					temp = Instantiate (yellowInstance, new Vector3((float)(0.5),(float)(0.747-k*0.18),-0.7f), Quaternion.identity) as GameObject;
				}
				temp.guiText.fontSize = Screen.width*35/800;
				temp.guiText.lineSpacing = 0.65f;
				temp.guiText.alignment = TextAlignment.Center;
				temp.guiText.anchor = TextAnchor.MiddleCenter;
				temp.transform.parent=achievementsGroup.transform;
				temp.name ="shopItem"+k+"name";
				temp.guiText.color = new Color((float)0.2118,(float)0.26666,(float)0.30196,1);
				// Names for later items are the shopItems strings themselves, with the description
				// in a smaller size tag.
				temp.guiText.text =StaticScript.shopItems[k] + "\n<size="+(Screen.height*22/480)+">"+StaticScript.shopItemsDescriptions[k]+"</size>";
				temp.GetComponent<guiTextShadow>().updateShadow(2, 0, null); 
				// A price object is only created for items still for sale, so "shopItem{k}price"
				// exists only in that case.
				if(dn==52){
					//upgrade button
					temp = Instantiate (yellowInstance, new Vector3((float)(0.83),(float)(0.73-k*0.18),-0.7f), Quaternion.identity) as GameObject;
					temp.guiText.text = "`" + StaticScript.shopPrices[k];
					temp.guiText.fontSize = Screen.width*50/800;
					temp.guiText.lineSpacing = 1;
					temp.guiText.alignment = TextAlignment.Center;
					temp.guiText.anchor = TextAnchor.MiddleCenter;
					temp.transform.parent=achievementsGroup.transform;
					temp.name ="shopItem"+k+"price";
					temp.guiText.color = new Color((float)0.2118,(float)0.26666,(float)0.30196,1);
					temp.GetComponent<guiTextShadow>().updateShadow(2, 0, null); 
				}
				
			}
			
		}
		//move shop bar
		achievementsGroup.transform.position = new Vector3(0, -1f, 0);
		
		//move background level for better look
		menuBG.transform.position = new Vector3(menuBG.transform.position.x,menuBG.transform.position.y,-1);

			// StaticScript.levelExit 78 sends the build straight to step 98, whose block runs
			// later in this same frame and builds the extra-coins panel; the value is cleared so
			// it acts only once. Otherwise 0, 50 and 60 go to 1, 51 and 61.
			if(StaticScript.levelExit == 78){ //return from deletation
				StaticScript.levelExit = 0;
				menuStep=98;
			}else if(menuStep == 0){
				menuStep = 1;
			}else if(menuStep == 50){ //coming from main map
				menuStep = 51;
			}else if(menuStep == 60){ //coming from premamp map
				menuStep = 61;
			}
			menuTime = Time.time;
			// The swish plays now and a second swish is queued with a random pitch between 0.75
			// and 1.25.
			menuSwish();
			mySound.playClipDelay("menuSwish",transform,StaticScript.soundVol,(0.75f+Random.value/2),0.5f,false,"audioClip");
		}
	//menu - generation screen transition
		if(menuStep==1 || menuStep==51 || menuStep==61){
			// timer runs from 0 to 2 over 0.4 s. Label, list, buttons and overlay each use their
			// own scaling of it.
			timer = (Time.time-menuTime)*5;
			//back menu button appear
			label.guiTexture.color = Color.Lerp(new Color(0.5f,0.5f,0.5f,0), new Color(0.5f,0.5f,0.5f,0.5f),timer);
			
			// List rises from -1 to 0 over the whole 0.4 s, while the coin buttons wait until
			// timer 1 and rise in the second half.
			achievementsGroup.transform.position = new Vector3(0, Mathf.Lerp(-1, 0, timer/2), 0); 
			
			shopButtonsGroup.transform.position = new Vector3(0, Mathf.Lerp(-0.2f, 0, timer-1), 0); 
			
			
			menuBGoverlay.guiTexture.color = new Color(menuBGoverlay.guiTexture.color.r,menuBGoverlay.guiTexture.color.g,menuBGoverlay.guiTexture.color.b, Mathf.Lerp(0, 0.5f,timer*2));
			
			
			// Only steps 1 and 61 slide the coin icon and counter in; only step 1 slides the back
			// button in. Step 51 moves neither.
			if(menuStep==1){
				button2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width,Screen.width-button2.guiTexture.pixelInset.width,timer-1), 0, button2.guiTexture.pixelInset.width, button2.guiTexture.pixelInset.height);
			
				coinSilver.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width,Screen.width/1.14F,timer),Screen.height*377/480, Screen.height*14/48, Screen.height*14/48);
				coinCounterIn(coinTempValue,1);
			}else if(menuStep==61){
				coinSilver.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width,Screen.width/1.14F,timer),Screen.height*377/480, Screen.height*14/48, Screen.height*14/48);
				coinCounterIn(coinTempValue,1);
			}
			
			
			// After 0.4 s the idle step starts with focus on the list (joyX 1) and no bar chosen
			// (joyY 0).
			if(timer>2){
				menuStep=2;
				menuTime = Time.time;
				joyX=1;
				joyY=0;
			}
			
		}
		//menu
		if(menuStep==2){
			// The back button texture and tint are reset each idle frame, so the pressed texture
			// set by a touch only lasts while the touch is held.
			button2.guiTexture.texture = (Texture2D)buttons[6];
			button2.guiTexture.color = new Color(0.5f,0.5f,0.5f,0.5f);
			
		// Escape acts on key release and the cancel button on key press; both start the exit step,
		// which then runs in this same frame with timer 0.
		if(Input.GetKeyUp(KeyCode.Escape)){
				menuTime = Time.time;
				menuStep=3;
				joyX=0;
				joyY=0;
				menuSwish();
			}
		
			if(Input.GetKeyDown(buttonConfig.bCancel)){
				menuTime = Time.time;
				menuStep=3;
				joyX=3;
				joyY=0;
				menuSwish();
			}
		
		
		// Both axes inside ±0.1 re-arm menuJoy. A move needs more than 0.9 and menuJoy false, so
		// one push of the stick moves focus by one place.
		if(Input.GetAxis(buttonConfig.VAxis)>-0.1f && Input.GetAxis(buttonConfig.VAxis)<0.1f &&
					Input.GetAxis(buttonConfig.HAxis)>-0.1f && Input.GetAxis(buttonConfig.HAxis)<0.1f){
				menuJoy = false;
			}
		// joyX 1 is the list, 2–6 are coin buttons 0–4 and 7 is the back button. Moving right
		// lights the new button and dims the old one; leaving the list also dims the chosen bar.
		if(!menuJoy && Input.GetAxis(buttonConfig.HAxis)>0.9f && joyX<7){
				joyX++;
				if(joyX == 2){
					if(joyY>0){
						temp = GameObject.Find("shopBar"+(joyY-1));
						temp.guiTexture.color = new Color(0.5f,0.5f,0.5f,0.5f);
					}
					temp = GameObject.Find("shopButton"+0);
					temp.guiTexture.color = new Color(0.5f,0.5f,0.5f,1f);
				}else if(joyX==3){
					temp = GameObject.Find("shopButton"+1);
					temp.guiTexture.color = new Color(0.5f,0.5f,0.5f,1f);
					temp = GameObject.Find("shopButton"+0);
					temp.guiTexture.color = new Color(0.5f,0.5f,0.5f,0.5f);
				}else if(joyX==4){
					temp = GameObject.Find("shopButton"+2);
					temp.guiTexture.color = new Color(0.5f,0.5f,0.5f,1f);
					temp = GameObject.Find("shopButton"+1);
					temp.guiTexture.color = new Color(0.5f,0.5f,0.5f,0.5f);
				}else if(joyX==5){
					temp = GameObject.Find("shopButton"+3);
					temp.guiTexture.color = new Color(0.5f,0.5f,0.5f,1f);
					temp = GameObject.Find("shopButton"+2);
					temp.guiTexture.color = new Color(0.5f,0.5f,0.5f,0.5f);
				}else if(joyX==6){
					temp = GameObject.Find("shopButton"+4);
					temp.guiTexture.color = new Color(0.5f,0.5f,0.5f,1f);
					temp = GameObject.Find("shopButton"+3);
					temp.guiTexture.color = new Color(0.5f,0.5f,0.5f,0.5f);
				}else if(joyX==7){
					temp = GameObject.Find("shopButton"+4);
					temp.guiTexture.color = new Color(0.5f,0.5f,0.5f,0.5f);
				}
				menuMove();
				menuJoy = true;
			}else if(!menuJoy && Input.GetAxis(buttonConfig.HAxis)<-0.9f && joyX > 1){
				joyX--;
				if(joyX == 1){
					if(joyY>0){
						temp = GameObject.Find("shopBar"+(joyY-1));
						temp.guiTexture.color = new Color(0.4f,0.4f,0.4f,1f);
					}
					temp = GameObject.Find("shopButton"+0);
					temp.guiTexture.color = new Color(0.5f,0.5f,0.5f,0.5f);
				}else if(joyX == 2){
					temp = GameObject.Find("shopButton"+0);
					temp.guiTexture.color = new Color(0.5f,0.5f,0.5f,1f);
					temp = GameObject.Find("shopButton"+1);
					temp.guiTexture.color = new Color(0.5f,0.5f,0.5f,0.5f);
				}else if(joyX==3){
					temp = GameObject.Find("shopButton"+1);
					temp.guiTexture.color = new Color(0.5f,0.5f,0.5f,1f);
					temp = GameObject.Find("shopButton"+2);
					temp.guiTexture.color = new Color(0.5f,0.5f,0.5f,0.5f);
				}else if(joyX==4){
					temp = GameObject.Find("shopButton"+2);
					temp.guiTexture.color = new Color(0.5f,0.5f,0.5f,1f);
					temp = GameObject.Find("shopButton"+3);
					temp.guiTexture.color = new Color(0.5f,0.5f,0.5f,0.5f);
				}else if(joyX==5){
					temp = GameObject.Find("shopButton"+3);
					temp.guiTexture.color = new Color(0.5f,0.5f,0.5f,1f);
					temp = GameObject.Find("shopButton"+4);
					temp.guiTexture.color = new Color(0.5f,0.5f,0.5f,0.5f);
				}else if(joyX==6){
					temp = GameObject.Find("shopButton"+4);
					temp.guiTexture.color = new Color(0.5f,0.5f,0.5f,1f);
				}
				menuMove();
				menuJoy = true;
			}
			
			if(joyX == 1){
			// Vertical moves only act on the list. Positive axis raises joyY to the next bar
			// (lower on screen), negative lowers it; joyY ranges 1..shopItems.Length once a bar is
			// chosen.
			if(!menuJoy && Input.GetAxis(buttonConfig.VAxis)>0.9f && joyY<StaticScript.shopItems.Length){
					joyY++;
					temp = GameObject.Find("shopBar"+(joyY-1));
					temp.guiTexture.color = new Color(0.4f,0.4f,0.4f,0.75f);
					// The group is first snapped to the nearest multiple of 0.18, then stepped by
					// 0.18 until the chosen bar's world y lies between 0.36 and 0.74. For joyY 5
					// the bar sits at 0.73-4*0.18=0.01, so the group moves up twice to 0.36.
					if(achievementsGroup.transform.position.y%0.18f!=0){
						achievementsGroup.transform.position = new Vector3(0, Mathf.Round(achievementsGroup.transform.position.y/0.18f)*0.18f, 0);
					}
					while(temp.transform.position.y<0.36f){
						achievementsGroup.transform.position = achievementsGroup.transform.position + new Vector3(0,0.18f,0);
					}
					while(temp.transform.position.y>0.56f+0.18f){
						achievementsGroup.transform.position = achievementsGroup.transform.position - new Vector3(0,0.18f,0);
					}
					if(joyY>1){
						temp = GameObject.Find("shopBar"+(joyY-2));
						temp.guiTexture.color = new Color(0.5f,0.5f,0.5f,0.5f);
					}
					menuMove();
					menuJoy = true;
				}else if(!menuJoy && Input.GetAxis(buttonConfig.VAxis)<-0.9f && joyY>1){
					joyY--;
					temp = GameObject.Find("shopBar"+(joyY-1));
					temp.guiTexture.color = new Color(0.4f,0.4f,0.4f,0.75f);
					if(achievementsGroup.transform.position.y%0.18f!=0){
						achievementsGroup.transform.position = new Vector3(0, Mathf.Round(achievementsGroup.transform.position.y/0.18f)*0.18f, 0);
					}
					while(temp.transform.position.y>0.56f+0.18f){
						achievementsGroup.transform.position = achievementsGroup.transform.position - new Vector3(0,0.18f,0);
					}
					while(temp.transform.position.y<0.36f){
						achievementsGroup.transform.position = achievementsGroup.transform.position + new Vector3(0,0.18f,0);
					}
					// The bar just left is index joyY, since joyY was one higher before the
					// decrement; it is only dimmed if it exists.
					if(joyY<StaticScript.shopItems.Length){
						temp = GameObject.Find("shopBar"+joyY);
						temp.guiTexture.color = new Color(0.5f,0.5f,0.5f,0.5f);
					}
					menuMove();
					menuJoy = true;
				}
			}else if(joyX == 7){
				button2.guiTexture.color = new Color(0.5f,0.5f,0.5f,1f);
			}
			
		// Action on key release acts on the focused element: a list bar opens the buy dialog, coin
		// buttons 1–4 start a purchase, button 5 opens the extra-coins panel, and joyX 7 exits.
		if(Input.GetKeyUp(buttonConfig.bAction)){
				if(joyX==1 && joyY>0){
					temp = GameObject.Find("shopBar"+(joyY-1));
					// Items 0–3 can always be bought; later items only while their bar still shows
					// texture buttons[64].
					if(joyY-1<4 || temp.guiTexture.texture==(Texture2D)buttons[64]){
						shopSelected = joyY-1;
						menuStep=20; //buy confirm screen
								menuTime = Time.time;
						
					}
				}else if(joyX==2 && GameBillingManagerExample.isInited){
					buyCoinsButton = 1;
					menuStep=30; //move to transaction step
					menuTime = Time.time;
				}else if(joyX==3 && GameBillingManagerExample.isInited){
					buyCoinsButton = 2;
					menuStep=30; //move to transaction step
					menuTime = Time.time;
				}else if(joyX==4 && GameBillingManagerExample.isInited){
					buyCoinsButton = 3;
					menuStep=30; //move to transaction step
					menuTime = Time.time;
				}else if(joyX==5 && GameBillingManagerExample.isInited){
					buyCoinsButton = 4;
					menuStep=30; //move to transaction step
					menuTime = Time.time;
				}else if(joyX==6){
					buyCoinsButton = 5;
					menuStep=100;//move to transition step
					menuTime = Time.time;
					joyX=1;
					joyY=0;
				}else if(joyX==7){
					menuTime = Time.time;
					menuStep=3;
					joyX=3;
					joyY=0;
					menuSwish();
				}
			}
			
		 
			// Each touch is checked for scroll, back-button press and tap. movingTouchId holds the
			// index of a touch that moved, so a drag that ends is not also read as a tap; it is
			// set back to 99 when a touch ends.
			for(k=0; k< Input.touchCount; k++){
		 if(Input.GetTouch(k).phase == TouchPhase.Moved){
			 movingTouchId = k;
				
			 if(Input.GetTouch(k).position.x<button2.guiTexture.pixelInset.x  || Input.GetTouch(k).position.y>button2.guiTexture.pixelInset.y+button2.guiTexture.pixelInset.height){
		 
				// Drags outside the back button's column and height scroll the list by a fiftieth
				// of the finger's pixel movement, clamped between 0 and (shopItems.Length-3)*0.18.
				// With 8 items the top limit is 0.9.
				achievementsGroup.transform.position = achievementsGroup.transform.position + new Vector3(0, Input.GetTouch(k).deltaPosition.y/50, 0);
				
			if(achievementsGroup.transform.position.y<0){
					achievementsGroup.transform.position = new Vector3(0, 0, 0);
				}else if(achievementsGroup.transform.position.y>(StaticScript.shopItems.Length-3)*0.18f){
					achievementsGroup.transform.position = new Vector3(0, (StaticScript.shopItems.Length-3)*0.18f, 0);
				}
			 } 
				
			}
			
			
			// A touch in the back button's column below 13/48 of the screen height shows its
			// pressed texture for this frame.
			if(Input.GetTouch(k).position.x>button2.guiTexture.pixelInset.x){
				if(Input.GetTouch(k).position.y<Screen.height*13/48 && k!=movingTouchId){
					button2.guiTexture.texture =(Texture2D) buttons[7];
				}
			}
			
			

		 if(Input.GetTouch(k).phase == TouchPhase.Ended){
				
				
			// Taps between 1/6 and 40/48 of the height are tested against each bar's centre,
			// (groupY+0.73-d*0.18)*height, give or take height/12. On a 480 pixel screen with
			// groupY 0, bar 1 is centred at 264 and accepts 224–304.
			if(Input.GetTouch(k).position.y>Screen.height/6 && Input.GetTouch(k).position.y<Screen.height*40/48 && k!=movingTouchId){ 
						for(d=0;d<StaticScript.shopItems.Length;d++){
						if(Input.GetTouch(k).position.y <((achievementsGroup.transform.position.y+0.73f-d*0.18f)*Screen.height)+Screen.height/12 && Input.GetTouch(k).position.y > ((achievementsGroup.transform.position.y+0.73f-d*0.18f)*Screen.height)-Screen.height/12){	

							temp = GameObject.Find("shopBar"+d);
							// The same buyable rule as the keyboard path; the tapped bar is tinted
							// and the dialog step starts.
							if(d < 4 || temp.guiTexture.texture==(Texture2D)buttons[64]){
								temp.guiTexture.color = new Color(0.4f,0.4f,0.4f,0.5f);
								shopSelected = d;
								menuStep=20; //buy confirm screen
								menuTime = Time.time;
							}

						} 
					}
				}
			// The coin-pack strip is the bottom sixth of the screen, split into columns of 13/80
			// of the width. On an 800 pixel screen the edges are at 130, 260, 390 and 520, and
			// everything right of 520 up to the back button is button 5.
			if(Input.GetTouch(k).position.y<Screen.height/6){ 
					if(Input.GetTouch(k).position.x <button2.guiTexture.pixelInset.x && k!=movingTouchId){
						if(Input.GetTouch(k).position.x <Screen.width*13/80 && GameBillingManagerExample.isInited){
						temp = GameObject.Find("shopButton"+0);
						temp.guiTexture.texture =(Texture2D) buttons[66];
						buyCoinsButton = 1;
						menuStep=30; //move to transaction step
						 menuTime = Time.time;
						}
						if(Input.GetTouch(k).position.x > Screen.width*13/80 && Input.GetTouch(k).position.x <Screen.width*26/80 && GameBillingManagerExample.isInited){
						temp = GameObject.Find("shopButton"+1);
						temp.guiTexture.texture = (Texture2D)buttons[66];
						buyCoinsButton = 2;
						menuStep=30; //move to transaction step
						 menuTime = Time.time;
						}
						if(Input.GetTouch(k).position.x > Screen.width*26/80 && Input.GetTouch(k).position.x <Screen.width*39/80 && GameBillingManagerExample.isInited){
						temp = GameObject.Find("shopButton"+2);
						temp.guiTexture.texture =(Texture2D) buttons[66];
						buyCoinsButton = 3;
						menuStep=30; //move to transaction step
						 menuTime = Time.time;
						}
						if(Input.GetTouch(k).position.x > Screen.width*39/80 && Input.GetTouch(k).position.x <Screen.width*52/80 && GameBillingManagerExample.isInited){
						temp = GameObject.Find("shopButton"+3);
						temp.guiTexture.texture = (Texture2D)buttons[66];
						buyCoinsButton = 4;
						menuStep=30; //move to transaction step
						 menuTime = Time.time;
						}
						if(Input.GetTouch(k).position.x > Screen.width*52/80){
						temp = GameObject.Find("shopButton"+4);
						temp.guiTexture.texture = (Texture2D)buttons[70];
						buyCoinsButton = 5;
						menuStep=100;//move to transition step
						 menuTime = Time.time;
							joyX=1;
							joyY=0;
						}
					}
				}
			if(Input.GetTouch(k).position.x > button2.guiTexture.pixelInset.x){ 
					// Back button: a tap in its column below 130/480 of the height exits the shop.
					if(Input.GetTouch(k).position.y < Screen.height*130/480 && k!=movingTouchId){ //back button
						joyX=0;
						joyY=0;
						menuStep=3;
						menuTime = Time.time;
						menuSwish();
					}
				} 
			
		 	 // Cleared only when a touch ends, so a touch that moved stays marked until it lifts.
		 	 movingTouchId = 99;
		  }
		}
		}
		//menu - back transition
		if(menuStep==3){
			// Exit animation over 0.4 s: list and buttons slide down in the first half, while
			// overlay, label, coin icon and back button fade or slide in the second half.
			timer = (Time.time-menuTime)*5;
			//back menu button appear
			label.guiTexture.color = Color.Lerp(new Color(0.5f,0.5f,0.5f,0.5f), new Color(0.5f,0.5f,0.5f,0),(timer)*2-1.5f);
			
			achievementsGroup.transform.position = new Vector3(0, Mathf.Lerp(0, -1, timer), 0); 
			shopButtonsGroup.transform.position = new Vector3(0, Mathf.Lerp(0, -0.2f, timer), 0); 
			
			menuBGoverlay.guiTexture.color = new Color(menuBGoverlay.guiTexture.color.r,menuBGoverlay.guiTexture.color.g,menuBGoverlay.guiTexture.color.b, Mathf.Lerp(0.5f, 0, (timer)*2-1.5f));
			menuBG.guiTexture.color = new Color(menuBG.guiTexture.color.r,menuBG.guiTexture.color.g,menuBG.guiTexture.color.b, Mathf.Lerp(0.5f, 0, timer-1));
			
			coinSilver.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width/1.14F,Screen.width,timer-1),Screen.height*377/480, Screen.height*14/48, Screen.height*14/48);
			coinCounter.guiText.fontSize = Screen.width*68/800; 
			coinCounterOut(0);
			
			button2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width-button2.guiTexture.pixelInset.width,Screen.width,timer-1), 0, button2.guiTexture.pixelInset.width, button2.guiTexture.pixelInset.height);
			
			// When done, every child of both groups is destroyed, so the next entry builds fresh
			// objects with the same names. The label inset and back texture are put back and
			// menuType becomes "main" with step 11.
			if(timer>2){
				foreach (Transform child in achievementsGroup.transform) {
					Destroy(child.gameObject);
				}
				foreach (Transform child in shopButtonsGroup.transform) {
					Destroy(child.gameObject);
				}
				label.guiTexture.pixelInset = new Rect(0f, Screen.height*38/48, Screen.width, Screen.height*10/48);
				button2.guiTexture.texture =(Texture2D) buttons[8];
				menuType = "main";
				menuStep = 11;
				menuTime = Time.time;
				menuSwish();
			}
		}
		
		//buy confirm
		if(menuStep==20){
			// timer reaches 1 after 0.1 s; music drops to half volume over that time.
			timer = (Time.time-menuTime)*10;
			gameMusic.volume = Mathf.Lerp(StaticScript.musicVol, StaticScript.musicVol/2, timer);
		// With too few coins only the tint and a message are faded in. BuyConfirmNo and
		// BuyConfirmYes stay at alpha 0, which step 21 uses to tell the two dialogs apart.
		if(StaticScript.getCoins() < StaticScript.shopPrices[shopSelected]){
				BuyConfirmTint.guiTexture.color = new Color(BuyConfirmTint.guiTexture.color.r,BuyConfirmTint.guiTexture.color.g,BuyConfirmTint.guiTexture.color.b, Mathf.Lerp(0, 0.4f, timer));
				BuyConfirmText.guiText.color = new Color(BuyConfirmText.guiText.color.r,BuyConfirmText.guiText.color.g,BuyConfirmText.guiText.color.b, Mathf.Lerp(0, 1, timer));
				BuyConfirmText.guiText.text = "Not enough Coins\nTap to continue";  //text
				BuyConfirmText.transform.position = new Vector3 ((float)(0.5), (float)(0.7), 6); //text zoom out..
				BuyConfirmText.guiText.fontSize = Screen.height*6/48; 
				BuyConfirmText.guiText.lineSpacing = 1.5f; 
			}else{
				// The confirm text sits higher with wide line spacing so the question is drawn
				// above the yes/no buttons.
				BuyConfirmText.transform.position = new Vector3 ((float)(0.5), (float)(1f), 6); //text zoom out..
				BuyConfirmText.guiText.fontSize = Screen.height*6/48; 
				BuyConfirmText.guiText.lineSpacing = 4f; 
				BuyConfirmNo.guiTexture.color = new Color(BuyConfirmNo.guiTexture.color.r,BuyConfirmNo.guiTexture.color.g,BuyConfirmNo.guiTexture.color.b, Mathf.Lerp(0, 0.5f, timer));
				BuyConfirmYes.guiTexture.color = new Color(BuyConfirmYes.guiTexture.color.r,BuyConfirmYes.guiTexture.color.g,BuyConfirmYes.guiTexture.color.b, Mathf.Lerp(0, 0.5f, timer));
				BuyConfirmTint.guiTexture.color = new Color(BuyConfirmTint.guiTexture.color.r,BuyConfirmTint.guiTexture.color.g,BuyConfirmTint.guiTexture.color.b, Mathf.Lerp(0, 0.45f, timer));
				BuyConfirmText.guiText.color = new Color(BuyConfirmText.guiText.color.r,BuyConfirmText.guiText.color.g,BuyConfirmText.guiText.color.b, Mathf.Lerp(0, 1, timer));
				if(shopSelected == 0){
					BuyConfirmText.guiText.text = "<size="+Screen.height*8/48+">Confirm?</size>\nOne Extra Jump for `" + StaticScript.shopPrices[shopSelected];  //text
				}else if(shopSelected == 1){
					BuyConfirmText.guiText.text = "<size="+Screen.height*8/48+">Confirm?</size>\nOne Gravity Magnet for `" + StaticScript.shopPrices[shopSelected]; //text
				}else if(shopSelected == 2){
					BuyConfirmText.guiText.text = "<size="+Screen.height*8/48+">Confirm?</size>\nOne Mighty Helmet for `" + StaticScript.shopPrices[shopSelected];  //text
				}else if(shopSelected == 3){
					BuyConfirmText.guiText.text = "<size="+Screen.height*8/48+">Confirm?</size>\nOne Bullet Time for `" + StaticScript.shopPrices[shopSelected];  //text
				}else{
					BuyConfirmText.guiText.text = "<size="+Screen.height*8/48+">Confirm?</size>\n" + StaticScript.shopItems[shopSelected] + " for `" + StaticScript.shopPrices[shopSelected];  //text
				}
			}
		if(timer>1){
				menuStep=21;
				menuTime = Time.time; 
			}
		}
		// Fade-out step placed before step 21 in the method, so setting 22 in step 21 takes effect
		// on the next frame. Lerps finish at 0.1 s but idle only resumes after 0.2 s.
		if(menuStep==22){
			timer = (Time.time-menuTime)*10;
			coinCounter.GetComponent<guiTextShadow>().updateShadow(0, 0, null);
			gameMusic.volume = Mathf.Lerp(StaticScript.musicVol/2, StaticScript.musicVol, timer);
			// Yes/no are only faded when they were shown, i.e. in the enough-coins dialog.
			if(BuyConfirmNo.guiTexture.color.a>0){
				BuyConfirmNo.guiTexture.color = new Color(BuyConfirmNo.guiTexture.color.r,BuyConfirmNo.guiTexture.color.g,BuyConfirmNo.guiTexture.color.b, Mathf.Lerp(0.5f, 0, timer));
				BuyConfirmYes.guiTexture.color = new Color(BuyConfirmYes.guiTexture.color.r,BuyConfirmYes.guiTexture.color.g,BuyConfirmYes.guiTexture.color.b, Mathf.Lerp(0.5f, 0, timer));
			}
			BuyConfirmTint.guiTexture.color = new Color(BuyConfirmTint.guiTexture.color.r,BuyConfirmTint.guiTexture.color.g,BuyConfirmTint.guiTexture.color.b, Mathf.Lerp(0.45f, 0, timer));
			BuyConfirmText.guiText.color = new Color(BuyConfirmText.guiText.color.r,BuyConfirmText.guiText.color.g,BuyConfirmText.guiText.color.b, Mathf.Lerp(1, 0, timer));
		if(timer>2){
				menuStep=2;
				menuTime = Time.time; 
			} 
		
		}
		//buy confirm
		if(menuStep==21){
			
		// Keyboard dismiss: Escape also resets the bar tint. Cancel sound plays only when the
		// yes/no dialog is up; both close with step 22.
		if(Input.GetKeyUp(KeyCode.Escape)){
			temp = GameObject.Find("shopBar"+shopSelected);
				temp.guiTexture.color = new Color(0.5f,0.5f,0.5f,0.5f); 
				if(BuyConfirmNo.guiTexture.color.a!= 0f){ //menuCancel
					menuCancel();
				}
				menuStep = 22;
				menuTime = Time.time;  
			}else if(Input.GetKeyUp(buttonConfig.bCancel)){ //menuCancel
				if(BuyConfirmNo.guiTexture.color.a != 0f){ 
					menuCancel();
				}
				menuStep = 22;
				menuTime = Time.time;  
			}else if(Input.GetKeyUp(buttonConfig.bAction)){
				// Action buys only in the yes/no dialog; in the too-few-coins message it just
				// closes.
				if(BuyConfirmNo.guiTexture.color.a!= 0f){ 
					menuAction();
					// updateValues gets one-hot arrays sized to shopItems with amount 1 at the
					// chosen index. The screen is refreshed only when it returns true.
					if(shopSelected<4){
						boughtItems = new bool[StaticScript.shopItems.Length];
						boughtItems[shopSelected] = true;
						boughtAmounts = new int[StaticScript.shopItems.Length];
						boughtAmounts[shopSelected] = 1;
						if(StaticScript.updateValues("shop+",null,null,boughtItems, boughtAmounts, 0)){
							// The count is read back from ObscuredPrefs and decoded with the same
							// factors as at build time, then written into the "PowerUp{k}count"
							// label.
							quantity = ObscuredPrefs.GetInt(StaticScript.shopItems[shopSelected]);
							if(shopSelected==0){
								quantity = (quantity/StaticScript.randGlobal/63) - 1;
							}else if(shopSelected==1){
								quantity = (quantity/StaticScript.randGlobal/12) - 1;
							}else if(shopSelected==2){
								quantity = (quantity/StaticScript.randGlobal/86) - 1;
							}else if(shopSelected==3){
								quantity = (quantity/StaticScript.randGlobal/95) - 1;
							}
							temp = GameObject.Find("PowerUp"+shopSelected+"count");
							temp.guiText.text = "(" + quantity + ")\n<size="+(Screen.height*22/480)+">  </size>";
							temp.GetComponent<guiTextShadow>().updateShadow(0, 0, null);
							
							coinCounterUpdate(StaticScript.getCoins());
						}
					}else{
						boughtItems = new bool[StaticScript.shopItems.Length];
						boughtItems[shopSelected] = true;
						boughtAmounts = new int[StaticScript.shopItems.Length];
						boughtAmounts[shopSelected] = 1;
						if(StaticScript.updateValues("shop+",null,null,boughtItems, boughtAmounts, 0)){
							// A bought later item is switched to the owned layout: texture
							// buttons[63], name moved to x 0.5, price object destroyed. Its bar
							// then fails the buyable test.
							temp = GameObject.Find("shopBar"+shopSelected);
							temp.guiTexture.texture = (Texture2D) buttons[63];
							temp = GameObject.Find("shopItem"+shopSelected+"name");
							temp.transform.position = new Vector3((float)0.5, temp.transform.position.y, temp.transform.position.z); 
							temp = GameObject.Find("shopItem"+shopSelected+"price");
							Destroy(temp); 
						
							coinCounterUpdate(StaticScript.getCoins());
							// Buying item 15 also writes unlockedLevel 21 and unlockedWorld 10 to
							// ObscuredPrefs.
							if(shopSelected == 15){
								ObscuredPrefs.SetInt("unlockedLevel",21);  
								ObscuredPrefs.SetInt("unlockedWorld",10); 
							}
						}
					}
				}
				menuStep = 22;
				menuTime = Time.time;  
			}
			//touches
		if(BuyConfirmNo.guiTexture.color.a == 0f){
				for(k=0; k< Input.touchCount; k++){
			 if(Input.GetTouch(k).phase == TouchPhase.Ended){
					temp = GameObject.Find("shopBar"+shopSelected);
					temp.guiTexture.color = new Color(0.5f,0.5f,0.5f,0.5f);
			
					menuStep = 22;
					menuTime = Time.time;      
				 }
				}
			}else if(BuyConfirmNo.guiTexture.color.a>0f){
				// Both buttons are reset to normal grey each frame and darkened while a touch is
				// over them, giving a pressed look.
				BuyConfirmNo.guiTexture.color = new Color(0.5f,0.5f,0.5f,0.5f);
				BuyConfirmYes.guiTexture.color = new Color(0.5f,0.5f,0.5f,0.5f);
		for(k=0; k< Input.touchCount; k++){  
				if(Input.GetTouch(k).position.x>Screen.width/2 && Input.GetTouch(k).position.y<Screen.height*39/48 && Input.GetTouch(k).position.y>Screen.height*9/48){
					BuyConfirmYes.guiTexture.color = new Color(0.3f,0.3f,0.3f,0.5f); 
				}
				if(Input.GetTouch(k).position.x<Screen.width/2 && Input.GetTouch(k).position.y<Screen.height*39/48 && Input.GetTouch(k).position.y>Screen.height*9/48){
					BuyConfirmNo.guiTexture.color = new Color(0.3f,0.3f,0.3f,0.5f); 
				}
			
			
			 if(Input.GetTouch(k).phase == TouchPhase.Ended){
				// Yes is the right half between 9/48 and 39/48 of the height; a touch ending there
				// buys the item the same way as the keyboard path.
				if(Input.GetTouch(k).position.x>Screen.width/2 && Input.GetTouch(k).position.y<Screen.height*39/48 && Input.GetTouch(k).position.y>Screen.height*9/48){
					if(shopSelected<4){
						boughtItems = new bool[StaticScript.shopItems.Length];
						boughtItems[shopSelected] = true;
						boughtAmounts = new int[StaticScript.shopItems.Length];
						boughtAmounts[shopSelected] = 1;
						if(StaticScript.updateValues("shop+",null,null,boughtItems, boughtAmounts, 0)){
							temp = GameObject.Find("shopBar"+shopSelected);
							temp.guiTexture.color = new Color(0.5f,0.5f,0.5f,0.5f);
							
							quantity = ObscuredPrefs.GetInt(StaticScript.shopItems[shopSelected]);
							if(shopSelected==0){
								quantity = (quantity/StaticScript.randGlobal/63) - 1;
							}else if(shopSelected==1){
								quantity = (quantity/StaticScript.randGlobal/12) - 1;
							}else if(shopSelected==2){
								quantity = (quantity/StaticScript.randGlobal/86) - 1;
							}else if(shopSelected==3){
								quantity = (quantity/StaticScript.randGlobal/95) - 1;
							}
							temp = GameObject.Find("PowerUp"+shopSelected+"count");
							temp.guiText.text = "(" + quantity + ")\n<size="+(Screen.height*22/480)+">  </size>";
							temp.GetComponent<guiTextShadow>().updateShadow(0, 0, null);
							
							coinCounterUpdate(StaticScript.getCoins());
						}
					
					}else{
						boughtItems = new bool[StaticScript.shopItems.Length];
						boughtItems[shopSelected] = true;
						boughtAmounts = new int[StaticScript.shopItems.Length];
						boughtAmounts[shopSelected] = 1;
						if(StaticScript.updateValues("shop+",null,null,boughtItems, boughtAmounts, 0)){
							temp = GameObject.Find("shopBar"+shopSelected);
							temp.guiTexture.color = new Color(0.5f,0.5f,0.5f,0.5f);
							temp = GameObject.Find("shopBar"+shopSelected);
							temp.guiTexture.texture = (Texture2D) buttons[63];
							temp = GameObject.Find("shopItem"+shopSelected+"name");
							temp.transform.position = new Vector3((float)0.5, temp.transform.position.y, temp.transform.position.z); 
							temp = GameObject.Find("shopItem"+shopSelected+"price");
							Destroy(temp); 
						
							coinCounterUpdate(StaticScript.getCoins());
							if(shopSelected == 15){
								ObscuredPrefs.SetInt("unlockedLevel",21);  
								ObscuredPrefs.SetInt("unlockedWorld",10); 
							}
						}
					}
					// The action sound and close run whether or not updateValues returned true.
					menuAction();
					menuStep = 22;
					menuTime = Time.time; 
				} 
			}
			 if(Input.GetTouch(k).phase == TouchPhase.Ended){
				// No is the left half of the same band; ending a touch there cancels.
				if(Input.GetTouch(k).position.x<Screen.width/2 && Input.GetTouch(k).position.y<Screen.height*39/48 && Input.GetTouch(k).position.y>Screen.height*9/48){
					temp = GameObject.Find("shopBar"+shopSelected);
					temp.guiTexture.color = new Color(0.5f,0.5f,0.5f,0.5f);
					menuCancel(); 
					menuStep = 22;
					menuTime = Time.time;  
				}  
			 }
				}
			}
		}
		
		//in app purchase
		if(menuStep==30){
			// Tint fades in over 0.1 s before the store call, so the purchase starts with the
			// screen dimmed.
			timer = (Time.time-menuTime)*10;
			BuyConfirmTint.guiTexture.color = new Color(BuyConfirmTint.guiTexture.color.r,BuyConfirmTint.guiTexture.color.g,BuyConfirmTint.guiTexture.color.b, Mathf.Lerp(0, 0.45f, timer));
		if(timer>1){
				// Only buttons 1–4 lead to this step in this method, so other values make no call
				// but still go on to wait in step 109.
				if (buyCoinsButton == 1) {
					GameBillingManagerExample.purchase ("buy_extra_coin_1");
				} else if (buyCoinsButton == 2) {
					GameBillingManagerExample.purchase ("buy_extra_coin_2");
				} else if (buyCoinsButton == 3) {
					GameBillingManagerExample.purchase ("buy_extra_coin_3");
				} else if (buyCoinsButton == 4) {
					GameBillingManagerExample.purchase ("buy_extra_coin_4");
				}
				
				menuStep=109;
				menuTime = Time.time;
			}
		}
		if(menuStep==109){
			// Waits on transactionReturn: 1 goes to the success fade, 2 shows a failure message
			// until a touch or key, and 0 keeps waiting. The field is reset to 0 once read.
			if(transactionReturn==1){
				menuStep=110;
				menuTime = Time.time; 
				transactionReturn=0;
			}else if(transactionReturn==2){
				BuyConfirmText.guiText.color = new Color(BuyConfirmText.guiText.color.r,BuyConfirmText.guiText.color.g,BuyConfirmText.guiText.color.b, 1);
				BuyConfirmText.guiText.text = "Transaction failed\nTap to continue";  //text
				BuyConfirmText.transform.position = new Vector3 ((float)(0.5), (float)(0.7), 6); //text zoom out..
				BuyConfirmText.guiText.fontSize = Screen.height*6/48; 
				BuyConfirmText.guiText.lineSpacing = 1.5f; 
				if(Input.touchCount>0 || Input.anyKeyDown){
					menuStep=111;
					menuTime = Time.time; 
					transactionReturn=0;
				}
			}//else waiting for result
		}
		if(menuStep==110){ //gradually back from transaction
			timer = (Time.time-menuTime)*10;
			BuyConfirmTint.guiTexture.color = new Color(BuyConfirmTint.guiTexture.color.r,BuyConfirmTint.guiTexture.color.g,BuyConfirmTint.guiTexture.color.b, Mathf.Lerp(0.45f, 0,timer));
			
		// After the tint fades, the coin sound plays and the counter shows the new total. Buttons
		// 0–3 get back texture buttons[65], undoing the pressed texture a touch may have set.
		if(timer>1){
				mySound.playClip(mySound.coin,transform,StaticScript.soundVol,1,false,"audioClip");
				coinCounterUpdate(StaticScript.getCoins());
				coinCounter.GetComponent<guiTextShadow>().updateShadow(0, 0, null);
				
				temp = GameObject.Find("shopButton"+0);
				temp.guiTexture.texture =(Texture2D) buttons[65];
				temp = GameObject.Find("shopButton"+1);
				temp.guiTexture.texture =(Texture2D) buttons[65];
				temp = GameObject.Find("shopButton"+2);
				temp.guiTexture.texture = (Texture2D)buttons[65];
				temp = GameObject.Find("shopButton"+3);
				temp.guiTexture.texture = (Texture2D)buttons[65];
				menuStep=2;
				menuTime = Time.time;
				
			}
		}
		// Failure path fades the message and tint over 0.1 s, then restores the same button
		// textures.
		if(menuStep==111){ //gradually back from failed transaction
			timer = (Time.time-menuTime)*10;
			BuyConfirmText.guiText.color = new Color(BuyConfirmText.guiText.color.r,BuyConfirmText.guiText.color.g,BuyConfirmText.guiText.color.b, Mathf.Lerp(1, 0,timer));
			BuyConfirmTint.guiTexture.color = new Color(BuyConfirmTint.guiTexture.color.r,BuyConfirmTint.guiTexture.color.g,BuyConfirmTint.guiTexture.color.b, Mathf.Lerp(0.45f, 0,timer));
			
		if(timer>1){
				temp = GameObject.Find("shopButton"+0);
				temp.guiTexture.texture =(Texture2D) buttons[65];
				temp = GameObject.Find("shopButton"+1);
				temp.guiTexture.texture =(Texture2D) buttons[65];
				temp = GameObject.Find("shopButton"+2);
				temp.guiTexture.texture = (Texture2D)buttons[65];
				temp = GameObject.Find("shopButton"+3);
				temp.guiTexture.texture = (Texture2D)buttons[65];
				menuStep=2;
				menuTime = Time.time;
				
			}
		}
		
		//video ads	menu - generation screen
		if(menuStep==98){
			// The panel is built only while temporary is null; afterwards the name check selects
			// the animation branch. Entering from the build step also slides the back button and
			// coin counter in, since they have not been shown yet.
			if(temporary==null){
				
				
				temporary = new GameObject("adsMore");
				temporary.transform.position = Vector3.zero;
				
				 
				temporary1 = Instantiate (yellowInstance, new Vector3((float)(0.1),(float)(0.7),0), Quaternion.identity) as GameObject;
				temporary1.name ="opcja1";
				temporary1.transform.parent = temporary.transform;
				temporary1.guiText.anchor = TextAnchor.UpperLeft;
				temporary1.guiText.lineSpacing = 0.5f;
				temporary1.guiText.fontSize = Screen.width*5/80;
				if(adColonyScript.isVideoAvailable()){
					temporary1.guiText.text = "Watch video for extra `"+StaticScript.video1Reward;
				}else{
					temporary1.guiText.text = "No videos available at this moment\n<size="+Screen.width*3/80+">check again later</size>";
					temporary1.guiText.color = new Color(0.7f,0.7f,0.7f,1);
				}
				temporary1.GetComponent<guiTextShadow>().updateShadow(0, 0, null); 
				
					temporary2 = Instantiate (yellowInstance, new Vector3((float)(0.1),(float)(0.45),0), Quaternion.identity) as GameObject;
					temporary2.name ="opcja2";
					temporary2.transform.parent = temporary.transform;
					temporary2.guiText.text = "Complete survey for extra `"+StaticScript.surveyReward;
						temporary2.guiText.anchor = TextAnchor.UpperLeft;
						temporary2.guiText.lineSpacing = 0.5f;
						temporary2.guiText.fontSize = Screen.width*5/80;
				temporary2.GetComponent<guiTextShadow>().updateShadow(0, 0, null); 
				
				// Panel starts one screen to the left and slides to x 0 in the second half of the
				// animation.
				temporary.transform.position = new Vector3(-1,0,0);
				
				menuTime = Time.time;
				menuSwish();
				mySound.playClipDelay("menuSwish",transform,StaticScript.soundVol,(0.75f+Random.value/2),0.5f, false,"audioClip");
			}else if(temporary.name == "adsMore"){
				//menu - generation screen transition
					timer = (Time.time-menuTime)*5;
					//back menu button appear
					label.guiTexture.color = Color.Lerp(new Color(0.5f,0.5f,0.5f,0), new Color(0.5f,0.5f,0.5f,0.5f),timer);
				
					button2.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width,Screen.width-button2.guiTexture.pixelInset.width,timer-1), 0, button2.guiTexture.pixelInset.width, button2.guiTexture.pixelInset.height);
					
					
					coinSilver.guiTexture.pixelInset = new Rect(Mathf.Lerp(Screen.width,Screen.width/1.14F,timer),Screen.height*377/480, Screen.height*14/48, Screen.height*14/48);
					coinCounterIn(coinTempValue,1);
					
					// Guards against temporary having been destroyed, since Unity objects compare
					// false once destroyed.
					if(temporary){
						temporary.transform.position = new Vector3(Mathf.Lerp(-1, 0, timer-1),0,0);
					}
					
					// Button 5 gets its normal texture back, clearing the pressed texture a touch
					// may have set, before idle step 101.
					if(timer>2){
						GameObject.Find("shopButton"+4).guiTexture.texture = buttons[69]; 
						joyX=1;
						joyY=0;
						menuStep=101;
						menuTime = Time.time;
					}
			}
		}
		//menu - generation screen
		if(menuStep==100){
			// Same panel build as step 98, but entered from the shop, so the list and coin buttons
			// slide out while the panel slides in.
			if(temporary==null){
				temporary = new GameObject("adsMore");
				temporary.transform.position = Vector3.zero;
				
					temporary1 = Instantiate (yellowInstance, new Vector3((float)(0.1),(float)(0.7),0), Quaternion.identity) as GameObject;
					temporary1.name ="opcja1";
					temporary1.transform.parent = temporary.transform;
					temporary1.guiText.anchor = TextAnchor.UpperLeft;
					temporary1.guiText.lineSpacing = 0.5f;
					temporary1.guiText.fontSize = Screen.width*5/80;
			if(adColonyScript.isVideoAvailable()){
						temporary1.guiText.text = "Watch video for extra `"+StaticScript.video1Reward;
					}else{
						temporary1.guiText.text = "No videos available at this moment\n<size="+Screen.width*3/80+">check again later</size>";
						temporary1.guiText.color = new Color(0.7f,0.7f,0.7f,1);
					}
					temporary1.GetComponent<guiTextShadow>().updateShadow(0, 0, null); 
					
					temporary2 = Instantiate (yellowInstance, new Vector3((float)(0.1),(float)(0.45),0), Quaternion.identity) as GameObject;
					temporary2.name ="opcja2";
					temporary2.transform.parent = temporary.transform;
					temporary2.guiText.text = "Complete survey for extra `"+StaticScript.surveyReward;
						temporary2.guiText.anchor = TextAnchor.UpperLeft;
						temporary2.guiText.lineSpacing = 0.5f;
						temporary2.guiText.fontSize = Screen.width*5/80;
					temporary2.GetComponent<guiTextShadow>().updateShadow(0, 0, null); 
				
				temporary.transform.position = new Vector3(-1,0,0);
				
			
				menuTime = Time.time;
				menuSwish();
				mySound.playClipDelay("menuSwish",transform,StaticScript.soundVol,(0.75f+Random.value/2),0.5f, false,"audioClip");
			}else if(temporary.name == "adsMore"){
					timer = (Time.time-menuTime)*5;
					
					if(temporary){
						temporary.transform.position = new Vector3(Mathf.Lerp(-1, 0, timer-1),0,0);
					}
					
					// List and buttons drop over the first half; the overlay fades out starting at
					// timer 0.8.
					achievementsGroup.transform.position = new Vector3(0, Mathf.Lerp(0, -1, timer), 0); 
					shopButtonsGroup.transform.position = new Vector3(0, Mathf.Lerp(0, -0.2f, timer), 0); 
					
					
					menuBGoverlay.guiTexture.color = new Color(menuBGoverlay.guiTexture.color.r,menuBGoverlay.guiTexture.color.g,menuBGoverlay.guiTexture.color.b, Mathf.Lerp(0.5f, 0,timer-0.8f));
					
					if(timer>2){
						GameObject.Find("shopButton"+4).guiTexture.texture = buttons[69];
						menuStep=101;
						menuTime = Time.time;
					}
			}
		}
		//video ads	menu - idle
		if(menuStep==101){
			// Each frame the video line is rebuilt from adColonyScript.isVideoAvailable. Orange
			// (0.996,0.667,0) marks an available option, red-orange (0.996,0.227,0) a focused
			// available one, and greys 0.7 and 0.5 mark unavailable and unavailable-focused.
			button2.guiTexture.texture = buttons[6];
			if(adColonyScript.isVideoAvailable()){
			temporary1.guiText.text = "Watch video for extra `"+StaticScript.video1Reward;
					if(joyX==1 && joyY==1){
						temporary1.guiText.color = new Color(0.996f,0.227f,0,1);
					}else{
						temporary1.guiText.color = new Color(0.996f,0.667f,0,1);
					}
				}else{
					temporary1.guiText.text = "No videos available at this moment\n<size="+Screen.width*3/80+">check again later</size>";
					if(joyX==1 && joyY==1){
						temporary1.guiText.color = new Color(0.5f,0.5f,0.5f,1);
					}else{
						temporary1.guiText.color = new Color(0.7f,0.7f,0.7f,1);
					}
				}
				temporary1.GetComponent<guiTextShadow>().updateShadow(0, 0, null);
			
			if(Input.GetAxis(buttonConfig.VAxis)>-0.1f && Input.GetAxis(buttonConfig.VAxis)<0.1f &&
					Input.GetAxis(buttonConfig.HAxis)>-0.1f && Input.GetAxis(buttonConfig.HAxis)<0.1f){
				menuJoy = false;
			}
			// joyY 1 is the video line and 2 the survey line; vertical moves only change joyY
			// while joyX is 1.
			if(!menuJoy && Input.GetAxis(buttonConfig.VAxis)>0.9f && joyY<2){
				if(joyX == 1){
					menuMove();
					joyY++;
				}
				if(joyX == 1 && joyY==1){
						if(adColonyScript.isVideoAvailable()){
							temporary1.guiText.color = new Color(0.996f,0.227f,0,1);
						}else{
							temporary1.guiText.color = new Color(0.5f,0.5f,0.5f,1);
						}
					}else if(joyX == 1 && joyY==2){
							// The survey line's red channel above 0.9 is how the code tells an
							// available survey (orange) from the grey "none available" text.
							if(temporary2.guiText.color.r>0.9f){
								temporary2.guiText.color = new Color(0.996f,0.227f,0,1);
							}else{
								temporary2.guiText.color = new Color(0.5f,0.5f,0.5f,1);
							}
						if(adColonyScript.isVideoAvailable()){
							temporary1.guiText.color = new Color(0.996f,0.667f,0,1);
						}else{
							temporary1.guiText.color = new Color(0.7f,0.7f,0.7f,1);
						}
				}
				menuJoy = true;
			}else if(!menuJoy && Input.GetAxis(buttonConfig.VAxis)<-0.9f && joyY>1){
				if(joyX == 1){
					menuMove();
					joyY--;
				}
				
				if(joyX == 1 && joyY==1){
					if(adColonyScript.isVideoAvailable()){
						temporary1.guiText.color = new Color(0.996f,0.227f,0,1);
					}else{
						temporary1.guiText.color = new Color(0.5f,0.5f,0.5f,1);
					}
						if(temporary2.guiText.color.r>0.9f){
							temporary2.guiText.color = new Color(0.996f,0.667f,0,1);
						}else{
							temporary2.guiText.color = new Color(0.7f,0.7f,0.7f,1);
						}
				}
				
				menuJoy = true;
			}else if(!menuJoy && Input.GetAxis(buttonConfig.HAxis)>0.9f && joyX < 2){
				joyX++;
				if(joyY==1){
					if(adColonyScript.isVideoAvailable()){
						temporary1.guiText.color = new Color(0.996f,0.667f,0,1);
					}else{
						temporary1.guiText.color = new Color(0.7f,0.7f,0.7f,1);
					}
				}else if(joyY==2){
						if(temporary2.guiText.color.r>0.9f){
							temporary2.guiText.color = new Color(0.996f,0.667f,0,1);
						}else{
							temporary2.guiText.color = new Color(0.7f,0.7f,0.7f,1);
						}
				}
				menuJoy = true;
				menuMove();
			}else if(!menuJoy && Input.GetAxis(buttonConfig.HAxis)<-0.9f && joyX > 1){
				joyX--;
				// Returning left with no line chosen picks the video line.
				if(joyY==0){joyY=1;}
				if(joyY==1){
					if(adColonyScript.isVideoAvailable()){
						temporary1.guiText.color = new Color(0.996f,0.227f,0,1);
					}else{
						temporary1.guiText.color = new Color(0.5f,0.5f,0.5f,1);
					}
				}else if(joyY==2){
						if(temporary2.guiText.color.r>0.9f){
							temporary2.guiText.color = new Color(0.996f,0.227f,0,1);
						}else{
							temporary2.guiText.color = new Color(0.5f,0.5f,0.5f,1);
						}
				}
				menuJoy = true;
				menuMove();
			}
			if(joyX == 2){
				button2.guiTexture.texture = buttons[7];
			}
			
			// Escape leaves focus on the list, while cancel and action on the back button put
			// focus on button 5 (joyX 6) so the shop resumes there.
			if(Input.GetKeyUp(KeyCode.Escape)){
				menuTime = Time.time;
				menuStep=102;
				joyX=1;
				joyY=0;
				menuSwish();
				mySound.playClipDelay("menuSwish",transform,StaticScript.soundVol,(0.75f+Random.value/2),0.5f, false,"audioClip");
			}else if(Input.GetKeyDown(buttonConfig.bCancel)){
				temp = GameObject.Find("shopButton"+4);
					temp.guiTexture.color = new Color(0.5f,0.5f,0.5f,1);
				menuTime = Time.time;
				menuStep=102;
				joyX=6;
				joyY=0;
				menuSwish();
				mySound.playClipDelay("menuSwish",transform,StaticScript.soundVol,(0.75f+Random.value/2),0.5f, false,"audioClip");
			}else if(Input.GetKeyDown(buttonConfig.bAction) && joyY>0){
				if(joyX==1){
					if(joyY==1 && adColonyScript.isVideoAvailable()){
					menuStep=103;
					menuTime = Time.time;
					}else if(joyY==2){
					menuStep=104;
					menuTime = Time.time;
					}
				}else{
					temp = GameObject.Find("shopButton"+4);
					temp.guiTexture.color = new Color(0.5f,0.5f,0.5f,1);
					joyX=6;
					joyY=0;
					menuStep=102;
					menuTime = Time.time;
					menuSwish();
					mySound.playClipDelay("menuSwish",transform,StaticScript.soundVol,(0.75f+Random.value/2),0.5f, false,"audioClip");
				}
			}
			// Touches use pixel bands: the back button as in the shop, the video line between
			// 230/480 and 360/480 of the height, and the survey line between 130/480 and 230/480.
			// Both lines need x beyond 70/800 of the width.
			for(k=0; k< Input.touchCount; k++){
			if(Input.GetTouch(k).position.x>button2.guiTexture.pixelInset.x){
				if(Input.GetTouch(k).position.y<Screen.height*13/48){
					button2.guiTexture.texture =(Texture2D) buttons[7];
				}
			}
			if(Input.GetTouch(k).phase == TouchPhase.Ended){
				if(Input.GetTouch(k).position.x>button2.guiTexture.pixelInset.x){ 
					if(Input.GetTouch(k).position.y<Screen.height*130/480){ //back button
						joyX=1;
						joyY=0;
						menuStep=102;
						menuTime = Time.time;
						menuSwish();
						mySound.playClipDelay("menuSwish",transform,StaticScript.soundVol,(0.75f+Random.value/2),0.5f, false,"audioClip");
					}
				}
				if(Input.GetTouch(k).position.x < button2.guiTexture.pixelInset.x){ 
					if(Input.GetTouch(k).position.x >Screen.width*70/800){
						if(Input.GetTouch(k).position.y<Screen.height*360/480){
							if(Input.GetTouch(k).position.y>Screen.height*230/480){
								if(adColonyScript.isVideoAvailable()){
									temporary1.guiText.color = new Color(0.996f,0.227f,0,1);
									menuStep=103; //ad video
									menuTime = Time.time;
									}
								}
							}
						if(Input.GetTouch(k).position.y<Screen.height*230/480){
							if(Input.GetTouch(k).position.y>Screen.height*130/480){
								if(temporary2.guiText.color.r>0.9f){
									temporary2.guiText.color = new Color(0.996f,0.227f,0,1);
								}else{
									temporary2.guiText.color = new Color(0.5f,0.5f,0.5f,1);
								}
								menuStep=104; //surveys
								menuTime = Time.time;
							}
						}
						}
					}
				}
			}
		}
		//video ads	menu - go back
		if(menuStep==102){
			// Panel slides left over the first half; list and buttons return and the overlay fades
			// back in over the second half.
			timer = (Time.time-menuTime)*5;
				 
				temporary.transform.position = new Vector3(Mathf.Lerp(0, -1, timer),0,0);
				
				achievementsGroup.transform.position = new Vector3(0, Mathf.Lerp(-1, 0, timer-1), 0); 
				shopButtonsGroup.transform.position = new Vector3(0, Mathf.Lerp(-0.2f, 0, timer-1), 0); 
				
				
				menuBGoverlay.guiTexture.color = new Color(menuBGoverlay.guiTexture.color.r,menuBGoverlay.guiTexture.color.g,menuBGoverlay.guiTexture.color.b, Mathf.Lerp(0,0.5f, timer));
				
				if(timer>2){
					// Destroying the panel makes temporary compare equal to null, so the next
					// visit to step 98 or 100 builds it again.
					Destroy(temporary);
					menuStep=2;
					menuTime = Time.time;
				}
				
		}
		//video ads play
		if(menuStep==103){
		    // Video starts once and the next step runs in this same frame, but only acts after
		    // adColonyScript.videoIsActive goes false.
		    adColonyScript.playVideo();
			
			menuStep=105; 
		} 
		if(menuStep==105 && !adColonyScript.videoIsActive){
			// The video reward is added through updateValues; step 105 only advances when the call
			// returns true. The line keeps its highlight colour if it still has focus.
			if(StaticScript.updateValues("extraCoin", null,null,null, null, StaticScript.video1Reward)){
				
				mySound.playClip(mySound.coin,transform,StaticScript.soundVol,1,false,"audioClip");
				coinCounterUpdate(StaticScript.getCoins());
				coinCounter.GetComponent<guiTextShadow>().updateShadow(0, 0, null);
				
				menuStep=101; 
				if(joyX!=1 || joyY!=1){ //choice color
					temporary1.guiText.color = new Color(0.996f,0.667f,0,1);
				}
			}
		}
		//polfish surveys
		if(menuStep==104){
			// The listener object is switched on before the survey is asked for, and switched off
			// again whenever the survey step ends.
			StaticScript.pollfishListener.SetActive(true); //activate pollfish listener gameObject
			Pollfish.ShowPollfish();
			menuTime = Time.time;
			menuStep=106; 
		}
		//polfish waiting
		if(menuStep==106){
			// If no survey starts within 10 s the survey is hidden and the line turns grey with a
			// "none available" text, which also blocks the orange focus colours through the
			// red-channel test.
			if((Time.time-menuTime)>10){
				StaticScript.pollfishListener.SetActive(false);
				Pollfish.HidePollfish(); 
				menuStep=101;
				if(joyX!=1 || joyY!=2){ //choice color
					temporary2.guiText.color = new Color(0.7f,0.7f,0.7f,1);
				}else{
					temporary2.guiText.color = new Color(0.5f,0.5f,0.5f,1);
				}
				temporary2.guiText.text = "No surveys available at this moment\n<size="+Screen.width*3/80+">check again later</size>";
				temporary2.GetComponent<guiTextShadow>().updateShadow(0, 0, null);
			
			}else if(PollfishEventListener.isSurveyActive){
				menuStep=107; 
				if(joyX!=1 || joyY!=2){ //choice color
					temporary2.guiText.color = new Color(0.996f,0.667f,0,1);
				}
				temporary2.guiText.text = "Complete survey for extra `"+StaticScript.surveyReward;
				temporary2.GetComponent<guiTextShadow>().updateShadow(0, 0, null);
			}else{
				string dots = null;
				// One dot per eighth of a second of waiting: after 1.5 s the text reads "checking"
				// plus 12 dots. dots starts null, which string concatenation treats as empty.
				for (k=0;k<(int)((Time.time-menuTime)*8);k++){
					dots = dots+".";
				}
				temporary2.guiText.text = "Complete survey for extra `"+StaticScript.surveyReward+"\n<size="+Screen.width*3/80+">checking"+dots+"</size>";
				temporary2.GetComponent<guiTextShadow>().updateShadow(0, 0, null);
			}
		}
		//polfish take survey
		if(menuStep==107){
			// Escape or cancel asks the survey to close; the step still waits for isSurveyActive
			// to go false.
			if(Input.GetKeyUp(KeyCode.Escape) || Input.GetKeyDown(buttonConfig.bCancel)){ 
				Pollfish.ShouldQuit();  
			}
			if(PollfishEventListener.isSurveyActive==false){//check if survey finished and bring back layer
				// The reward flag is read once and cleared, so the coin sound and counter update
				// happen once per finished survey.
				if(PollfishEventListener.rewardForSurvey==true){
					mySound.playClip(mySound.coin,transform,StaticScript.soundVol,1,false,"audioClip");
					coinCounterUpdate(StaticScript.getCoins());
					coinCounter.GetComponent<guiTextShadow>().updateShadow(0, 0, null);
					
					PollfishEventListener.rewardForSurvey=false;
				}
				StaticScript.pollfishListener.SetActive(false);
				Pollfish.HidePollfish(); 
				menuStep=101; 
			}
		}
		//transition - menu back to game
		if(menuStep==99){
		// Music pitch ramps from 0 to 1 over 0.2 s if below 1; when kurtyna returns true, menuTime
		// resets and step 0 rebuilds the shop.
		if(gameMusic!=null){
				if(gameMusic.pitch<1){
					gameMusic.pitch = Mathf.Lerp(0,1,(Time.time-menuTime)*5);
				}
			}
			if(kurtyna(false,Time.time-menuTime)){
				menuTime = Time.time;
				menuStep = 0;
			}
		}
		
		
	}
}
