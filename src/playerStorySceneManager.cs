using UnityEngine;

public class playerStorySceneManager:MonoBehaviour
{
	public Animator anim;
	/// <summary>
	/// Cutscene state: 1 slows time, 2 and 3 follow bullet time, 10 and 20 build the stats screen,
	/// 11 to 13 reveal it and fade out, and 98 and 99 skip.
	/// </summary>
	byte step = 0;
	float timer;
	float guiTimer;

	//zmienne przechowujące obiekty ze sceny
	public GameObject przyslona;
	public GameObject skipGui;
	public GameObject referenceGUI;
	//ustaw indeks sceny by wiedzieć co zrobić na koniec sceny
	public int sceneIndex;
	//zmienne gui statystyk
	GameObject congrats;
	GameObject coinsGui;
	GameObject clocksGui;
	GameObject procentGui;
	GameObject podProcentGui;
	
	//odniesienie do dźwięków-------------
	private AudioSource budzik;
	private AudioSource ambient;
	private AudioSource gameTheme;


	void Start(){
		// Font size scales with screen height at 6/48 of it, which gives 90 px at 720 lines.
		skipGui.guiText.fontSize = Screen.height*6/48;
		skipGui.GetComponent<guiTextShadow>().updateShadow(0, 0, null);
		mySound.loadClips();
		StaticScript.getVolumes();
		if(sceneIndex==1 || sceneIndex==6){
			gameTheme = mySound.playClip(mySound.gameTheme, transform, 0,1, false, "audioClip");
		}else if(sceneIndex==7){
			gameTheme = mySound.playClip(mySound.gameThemeRage, transform, 0,1, false, "audioClip");
		}
	}

	public void stopRun(){
		anim.SetBool("stopRun",true);
		mySound.playClip(mySound.jump,transform, StaticScript.soundVol, 0.9f, false, "audioClip");
	}

	public void startRun(){
		anim.SetBool("stopRun",false);
	}

	public void startIdle(){
		anim.SetBool("idle",true);
	}

	public void stopIdle(){
		anim.SetBool("idle",false);
	}

	/// <summary>
	/// Must run before bulletTime2 and bulletTime3, which use ambient; playBoom1 creates it.
	/// </summary>
	public void bulletTime1(){
		playBoom1();
		step = 1;
		timer = Time.time;
		mySound.playClip(mySound.slowMotion,transform, StaticScript.soundVol, 1, false, "audioClip");
	}
	
	public void bulletTime2(){
		Time.timeScale = 5;
		ambient.pitch = 2;
		step = 2;
	}
	
	public void bulletTime3(){
		ambient.pitch = 1;
		Time.timeScale = 1;
		playBoom1();
		step = 3;
	}

	public void playSwish(){
		mySound.playClip(mySound.menuSwish,transform, StaticScript.soundVol, 0.9f, false, "audioClip");
	}
	
	public void playBudzik(){
		budzik = mySound.playClip(mySound.budzikClip,transform, StaticScript.soundVol, 1, true, "audioClip");
	}

	public void playBathroom(){
		mySound.playClip(mySound.bathroom, transform, StaticScript.soundVol/5, 1.2f, false, "audioClip");
	}
	
	/// <summary>
	/// Needs playBudzik first. The looping alarm is never destroyed by mySound, so it is removed
	/// here.
	/// </summary>
	public void stopBudzik(){
		mySound.playClip(mySound.menuThud, transform, StaticScript.soundVol, 0.9f, false, "audioClip");
		Destroy(budzik.gameObject);
	}
	
	public void playBoom1(){
		if(!ambient) ambient = mySound.playClip(mySound.ambientClip, transform, StaticScript.soundVol, 1, false, "audioClip");
		GameObject myGameObject = new GameObject();
		AudioSource audio = myGameObject.AddComponent<AudioSource>();
		audio.clip = mySound.boom;
		audio.Play();
		audio.volume=StaticScript.soundVol;
		audio.pitch=1;
		Destroy(myGameObject, audio.clip.length);
		
		gameTheme.enabled = false;
	}
	
	public void playBoom2(){
		// This destroys only the AudioSource component. Its GameObject is still removed when the
		// timer set in playClip runs out.
		Destroy(ambient);
		GameObject myGameObject = new GameObject();
		AudioSource audio = myGameObject.AddComponent<AudioSource>();
		audio.clip = mySound.boom;
		audio.Play();
		audio.volume=StaticScript.soundVol;
		audio.pitch=1;
		Destroy(myGameObject, audio.clip.length);
		mySound.playClip(mySound.riser, transform, StaticScript.soundVol, 1.3f, false, "audioClip");
	}
	
	public void playJump(){
		mySound.playClip(mySound.jump,transform, StaticScript.soundVol, 0.9f, false, "audioClip");
	}
	
	public void playGeyser(){
		GameObject myGameObject = new GameObject();
		AudioSource audio = myGameObject.AddComponent<AudioSource>();
		audio.clip = mySound.geyser;
		audio.Play();
		audio.volume=StaticScript.soundVol;
		audio.pitch=1;
		Destroy(myGameObject, audio.clip.length);
	}
	
	/// <summary>
	/// Only scenes 6 and 7 end in the stats screen; other scenes do nothing here.
	/// </summary>
	void exitNormal(){
		if(sceneIndex==6){
			//wyłączamy animację
			GetComponent<Animator>().enabled = false;
			step = 10;
			timer = Time.time;
		}else if(sceneIndex==7){
			//wyłączamy animację
			GetComponent<Animator>().enabled = false;
			step = 20;
			timer = Time.time;
		}
	}

	void exitScene(){
		switch(sceneIndex)
		{
		case 1:
			PlayerPrefs.SetInt("cutscene1",1);
			Application.LoadLevel("101");
			break;
		case 2:
			PlayerPrefs.SetInt("cutscene2",1);
			Application.LoadLevel(StaticScript.cutsceneBackScene);
			break;
		case 3:
			PlayerPrefs.SetInt("cutscene3",1);
			Application.LoadLevel(StaticScript.cutsceneBackScene);
			break;
		case 4:
			PlayerPrefs.SetInt("cutscene4",1);
			Application.LoadLevel(StaticScript.cutsceneBackScene);
			break;
		case 5:
			PlayerPrefs.SetInt("cutscene5",1);
			Application.LoadLevel(StaticScript.cutsceneBackScene);
			break;
		}
	}

	void Update()
	{
		// The theme starts at volume 0 and rises 0.0001 per frame up to a fifth of soundVol; with
		// soundVol 1 that takes 2000 frames. The check also covers scenes that never create it.
		if(gameTheme && gameTheme.volume<StaticScript.soundVol/5){
			gameTheme.volume+=0.0001f;
		}

		//szybkie pomijanie sceny
		if(Input.anyKeyDown && step<10 && sceneIndex<6){
			if(skipGui.activeSelf){
				step=98;
			}else{
				skipGui.SetActive(true);
				// Real time is used because timeScale may be 5 or 0.3 here, which would stretch or
				// shrink the 3 s hint.
				guiTimer = Time.realtimeSinceStartup;
			}
		}
		if(skipGui.activeSelf && Time.realtimeSinceStartup-guiTimer>3){
			skipGui.SetActive(false);
		}
		

		//na czas bullet time
		switch(step)
		{
		case 1:
			// Lerp clamps t to 1, so over one second of scaled time timeScale falls from 1 to 0.3
			// and pitch from 1 to 0.6. At 0.5 s they are 0.65 and 0.8.
			Time.timeScale = Mathf.Lerp(1,0.3f, (Time.time - timer));
			ambient.pitch = Mathf.Lerp(1f,0.6f, (Time.time - timer));
			break;
			
		case 10:
			if(skipGui.activeSelf){
				skipGui.SetActive(false);
			}
			mySound.loadClips();
			StaticScript.getVolumes();
			StaticScript.startCheck();
			StaticScript.readWorlds();
			int coinsCollected = 0;
			int clocksCollected = 0;
			// Sums indices 1 to 5, so levelsCoins and levelsClocks need at least 6 entries.
			for(int i=1;i<=5;i++){
				coinsCollected+=StaticScript.levelsCoins[i];
				clocksCollected+=StaticScript.levelsClocks[i];
			}
			// Restores normal speed so the 1 s, 1.2 s and 2 s reveal times in step 11 pass in real
			// seconds.
			Time.timeScale = 1;
			congrats = Instantiate(referenceGUI, new Vector3(0.044f, 0.68f, 0), Quaternion.identity) as GameObject;
			congrats.name = "GUIcongrats";
			congrats.guiText.text = "Congratulations!";
			congrats.guiText.anchor = TextAnchor.LowerLeft;
			congrats.guiText.fontSize = Screen.width/10;
			congrats.guiText.color = new Color(180.0f/255, 0, 0, 1);
			congrats.GetComponent<guiTextShadow>().updateShadow(0, 0, null);
			congrats.guiText.enabled = true;
			// Built hidden; step 11 shows them one by one.
			congrats.SetActive(false);
			coinsGui = Instantiate(referenceGUI, new Vector3(0.23f, 0.4921f, 0), Quaternion.identity) as GameObject;
			coinsGui.name = "GUIcoins";
			coinsGui.guiText.text = "`"+coinsCollected+"/315";
			coinsGui.guiText.anchor = TextAnchor.LowerCenter;
			coinsGui.guiText.fontSize = Screen.width*55/800;
			coinsGui.guiText.color = new Color(54.0f/255,68.0f/255,77.0f/255, 1);
			coinsGui.GetComponent<guiTextShadow>().updateShadow(0, 0, null);
			coinsGui.guiText.enabled = true;
			coinsGui.SetActive(false);
			clocksGui = Instantiate(referenceGUI, new Vector3(0.23f, 0.35f, 0), Quaternion.identity) as GameObject;
			clocksGui.name = "GUIclocks";
			clocksGui.guiText.text = "^"+clocksCollected+"/105";
			clocksGui.guiText.anchor = TextAnchor.LowerCenter;
			clocksGui.guiText.fontSize = Screen.width*55/800;
			clocksGui.guiText.color = new Color(54.0f/255,68.0f/255,77.0f/255, 1);
			clocksGui.GetComponent<guiTextShadow>().updateShadow(0, 0, null);
			clocksGui.guiText.enabled = true;
			clocksGui.SetActive(false);
			procentGui = Instantiate(referenceGUI, new Vector3(0.23f, 0.1096f, 0), Quaternion.identity) as GameObject;
			procentGui.name = "GUIprocent";
			// Integer percentage of all 420 items: 200 coins and 50 clocks give 25000/420 = 59%.
			procentGui.guiText.text = (((coinsCollected + clocksCollected)*100)/420)+"%";
			procentGui.guiText.anchor = TextAnchor.LowerCenter;
			procentGui.guiText.fontSize = Screen.width/8;
			procentGui.guiText.color = new Color(6.0f/255,86.0f/255,137.0f/255, 1);
			procentGui.GetComponent<guiTextShadow>().updateShadow(0, 0, null);
			procentGui.guiText.enabled = true;
			procentGui.SetActive(false);
			podProcentGui = Instantiate(referenceGUI, new Vector3(0.23f, 0.09f, 0), Quaternion.identity) as GameObject;
			podProcentGui.name = "GUIpodProcent";
			podProcentGui.guiText.text = "Normal mode completed";
			podProcentGui.guiText.anchor = TextAnchor.LowerCenter;
			podProcentGui.guiText.fontSize = Screen.width*18/800;
			podProcentGui.guiText.color = new Color(6.0f/255,86.0f/255,137.0f/255, 1);
			podProcentGui.GetComponent<guiTextShadow>().updateShadow(0, 0, null);
			podProcentGui.guiText.enabled = true;
			podProcentGui.SetActive(false);
			step = 11;
			timer = Time.time;
			break;
			
		case 20:
			if(skipGui.activeSelf){
				skipGui.SetActive(false);
			}
			mySound.loadClips();
			StaticScript.getVolumes();
			StaticScript.startCheck();
			StaticScript.readWorlds();
			int coinsCollected2 = 0;
			int clocksCollected2 = 0;
			// Sums indices 1 to 10, so these arrays need at least 11 entries.
			for(int i=1;i<=10;i++){
				coinsCollected2+=StaticScript.levelsCoins[i];
				clocksCollected2+=StaticScript.levelsClocks[i];
			}
			Time.timeScale = 1;
			congrats = Instantiate(referenceGUI, new Vector3(0.044f, 0.68f, 0), Quaternion.identity) as GameObject;
			congrats.name = "GUIcongrats";
			congrats.guiText.text = "Congratulations!";
			congrats.guiText.anchor = TextAnchor.LowerLeft;
			congrats.guiText.fontSize = Screen.width/10;
			congrats.guiText.color = new Color(180.0f/255, 0, 0, 1);
			congrats.GetComponent<guiTextShadow>().updateShadow(0, 0, null);
			congrats.guiText.enabled = true;
			congrats.SetActive(false);
			coinsGui = Instantiate(referenceGUI, new Vector3(0.23f, 0.4921f, 0), Quaternion.identity) as GameObject;
			coinsGui.name = "GUIcoins";
			coinsGui.guiText.text = "`"+coinsCollected2+"/630";
			coinsGui.guiText.anchor = TextAnchor.LowerCenter;
			coinsGui.guiText.fontSize = Screen.width*55/800;
			coinsGui.guiText.color = new Color(54.0f/255,68.0f/255,77.0f/255, 1);
			coinsGui.GetComponent<guiTextShadow>().updateShadow(0, 0, null);
			coinsGui.guiText.enabled = true;
			coinsGui.SetActive(false);
			clocksGui = Instantiate(referenceGUI, new Vector3(0.23f, 0.35f, 0), Quaternion.identity) as GameObject;
			clocksGui.name = "GUIclocks";
			clocksGui.guiText.text = "^"+clocksCollected2+"/210";
			clocksGui.guiText.anchor = TextAnchor.LowerCenter;
			clocksGui.guiText.fontSize = Screen.width*55/800;
			clocksGui.guiText.color = new Color(54.0f/255,68.0f/255,77.0f/255, 1);
			clocksGui.GetComponent<guiTextShadow>().updateShadow(0, 0, null);
			clocksGui.guiText.enabled = true;
			clocksGui.SetActive(false);
			procentGui = Instantiate(referenceGUI, new Vector3(0.23f, 0.1096f, 0), Quaternion.identity) as GameObject;
			procentGui.name = "GUIprocent";
			// Percentage over 840 items, covering levels 1 to 10.
			procentGui.guiText.text = (((coinsCollected2 + clocksCollected2)*100)/840)+"%";
			procentGui.guiText.anchor = TextAnchor.LowerCenter;
			procentGui.guiText.fontSize = Screen.width/8;
			procentGui.guiText.color = new Color(6.0f/255,86.0f/255,137.0f/255, 1);
			procentGui.GetComponent<guiTextShadow>().updateShadow(0, 0, null);
			procentGui.guiText.enabled = true;
			procentGui.SetActive(false);
			podProcentGui = Instantiate(referenceGUI, new Vector3(0.23f, 0.09f, 0), Quaternion.identity) as GameObject;
			podProcentGui.name = "GUIpodProcent";
			podProcentGui.guiText.text = "Game completed";
			podProcentGui.guiText.anchor = TextAnchor.LowerCenter;
			podProcentGui.guiText.fontSize = Screen.width*25/800;
			podProcentGui.guiText.color = new Color(6.0f/255,86.0f/255,137.0f/255, 1);
			podProcentGui.GetComponent<guiTextShadow>().updateShadow(0, 0, null);
			podProcentGui.guiText.enabled = true;
			podProcentGui.SetActive(false);
			step = 11;
			timer = Time.time;
			break;

		case 11:
			// The longest wait is tested first, so each frame reveals at most one item: congrats
			// at once, coins after 1 s, clocks after 1.2 s, and the percentage lines after 2 s.
			float czasTrwania = Time.time-timer;
			if(czasTrwania>2f){
				step = 12;
				podProcentGui.SetActive(true);
				procentGui.SetActive(true);
				mySound.playClip(mySound.menuThud, transform, StaticScript.soundVol, 0.9f, false, "audioClip");
			}else if(czasTrwania>1.2f && !clocksGui.activeSelf){
				clocksGui.SetActive(true);
				mySound.playClip(mySound.menuThud, transform, StaticScript.soundVol, 1, false, "audioClip");
			}else if(czasTrwania>1f && !coinsGui.activeSelf){
				coinsGui.SetActive(true);
				mySound.playClip(mySound.menuThud, transform, StaticScript.soundVol, 1, false, "audioClip");
			}else if(!congrats.activeSelf){
				congrats.SetActive(true);
				mySound.playClip(mySound.menuAction, transform, StaticScript.soundVol, 1, false, "audioClip");
			}
			break;

		case 12:
			if(Input.anyKeyDown){
				timer = Time.time;
				step = 13;
			}
			break;

		case 13:
			// Multiplying by 4 completes the fade in 0.25 s, but the next level loads only after 1
			// s.
			przyslona.GetComponent<SpriteRenderer>().color = Color.Lerp(new Color(0,0,0,0), new Color(0,0,0,1), (Time.time - timer)*4);
			congrats.guiText.color = new Color(congrats.guiText.color.r, congrats.guiText.color.g, congrats.guiText.color.b, Mathf.Lerp(1,0, (Time.time - timer)*4));
			coinsGui.guiText.color = new Color(coinsGui.guiText.color.r, coinsGui.guiText.color.g, coinsGui.guiText.color.b, congrats.guiText.color.a);
			clocksGui.guiText.color = new Color(clocksGui.guiText.color.r, clocksGui.guiText.color.g, clocksGui.guiText.color.b, congrats.guiText.color.a);
			procentGui.guiText.color = new Color(procentGui.guiText.color.r, procentGui.guiText.color.g, procentGui.guiText.color.b, congrats.guiText.color.a);
			podProcentGui.guiText.color = new Color(podProcentGui.guiText.color.r, podProcentGui.guiText.color.g, podProcentGui.guiText.color.b, congrats.guiText.color.a);
			gameTheme.pitch = Mathf.Lerp(1,0,(Time.time - timer)*4);
			if(Time.time-timer>1f){
				if(sceneIndex==6){
					PlayerPrefs.SetInt("finishedNormal",1);
					Application.LoadLevel("cutscene8");
				}else if(sceneIndex==7){
					PlayerPrefs.SetInt("finishedRage",1);
					Application.LoadLevel("mainMenu");
				}
			}
			break;

		case 98:
			// Stops the cutscene animation and resets timeScale, since the skip may come in the
			// middle of bullet time.
			GetComponent<Animator>().enabled = false;
			timer = Time.time;
			Time.timeScale = 1;
			step = 99;
			skipGui.SetActive(false);
			break;

		case 99:
			// Lerps from the current colour, so each frame closes part of the remaining gap,
			// reaching full black once one second has passed.
			przyslona.GetComponent<SpriteRenderer>().color = Color.Lerp(przyslona.GetComponent<SpriteRenderer>().color, new Color(0,0,0,1), (Time.time - timer));
			if(Time.time-timer>1f){
				switch(sceneIndex)
				{
				case 1:
					PlayerPrefs.SetInt("cutscene1",1);
					Application.LoadLevel("101");
					break;
				case 2:
					PlayerPrefs.SetInt("cutscene2",1);
					Application.LoadLevel(StaticScript.cutsceneBackScene);
					break;
				case 3:
					PlayerPrefs.SetInt("cutscene3",1);
					Application.LoadLevel(StaticScript.cutsceneBackScene);
					break;
				case 4:
					PlayerPrefs.SetInt("cutscene4",1);
					Application.LoadLevel(StaticScript.cutsceneBackScene);
					break;
				case 5:
					PlayerPrefs.SetInt("cutscene5",1);
					Application.LoadLevel(StaticScript.cutsceneBackScene);
					break;
				case 6:
					PlayerPrefs.SetInt("cutscene6",1);
					Application.LoadLevel("101");
					break;
				case 7:
					PlayerPrefs.SetInt("cutscene7",1);
					Application.LoadLevel("101");
					break;
				}
			}
			break;
		}
	}
}
