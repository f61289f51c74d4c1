/*
 * Runs the splash screen at launch and then loads a scene. Start sets up device-locked obscured
 * prefs, fits the logo to the screen, and starts two downloads. On first run it writes default
 * settings. It also picks prices and ad setup for the free or paid build. Update then steps
 * through the `step` state machine: logo fade, loading text, an optional bonus picture checked
 * against the downloaded text, and finally the main menu or an instant-start level. The Google
 * Play helpers record the connection state in PlayerPrefs, and the static `isGooglePlayListener`
 * flag tracks whether `googlePlayServicesConnected` is currently subscribed.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnionAssets.FLE;

public class StartScript : MonoBehaviour
{
	public bool isAppFree;
	public GameObject loading, logo, bonus, chartboost;
	int instantStart;
	bool cancelIS, bonusChecked;
	float timer, timerLimit = 6;
	public static WWW dataWWW, pictureWWW;
	byte step;
	public static bool isGooglePlayListener;
	
	void Start()
	{
		// The device lock is set and initialised before any ObscuredPrefs read below.
		ObscuredPrefs.lockToDevice = DeviceLockLevel.Strict;
		ObscuredPrefs.ForceLockToDeviceInit();
		
		// Scales the logo to cover the screen at a 1920:1400 aspect. For a 1080x1920 screen,
		// 1080*1400/1920 = 787 < 1920, so the inset is 2633x1920 centred, cropping the sides.
		if(Screen.width * 1400 / 1920 < Screen.height)
			logo.guiTexture.pixelInset = new Rect(-Screen.height * 1920 / 1400 / 2, -Screen.height / 2, Screen.height * 1920 / 1400, Screen.height);
		else
			logo.guiTexture.pixelInset = new Rect(-Screen.width / 2, -Screen.width * 1400 / 1920 / 2, Screen.width, Screen.width * 1400 / 1920);
		
		// Both downloads start now and are only polled later in Update, in steps 21 and 10.
		dataWWW = new WWW("https://www.bonus-server.example/game/bonus.txt");
		pictureWWW = new WWW("https://www.bonus-server.example/game/bonus.png");
		
		if(!ObscuredPrefs.GetBool("initiated"))
		{
			StaticScript.resetValues();
			
			buttonConfig.HAxis = "Axis 1";
			buttonConfig.VAxis = "Axis 2";
			buttonConfig.bAction = KeyCode.JoystickButton0;
			buttonConfig.bCancel = KeyCode.JoystickButton1;
			buttonConfig.saveButtons();
			
			ObscuredPrefs.SetInt("gameStartedGame", 60);
			ObscuredPrefs.SetBool("initiated", true);
		}
		else StaticScript.startCheck();

		mySound.loadClips();
		
		if(isAppFree)
		{
			DontDestroyOnLoad(chartboost);
			StaticScript.isAppFree = true;
			chartBoostScript.cacheMyInterstitial();
			// Free-build prices for 18 shop slots, indexed elsewhere by StaticScript.
			StaticScript.shopPrices = new int[]{2, 2, 3, 3, 20, 80, 180, 140, 190, 200, 210, 170, 160, 150, 170, 250, 180, 230};
		}
		else
		{
			Destroy(chartboost);
			StaticScript.isAppFree = false;
			StaticScript.shopPrices = new int[]{1, 1, 2, 2, 20, 60, 170, 130, 180, 190, 200, 160, 150, 140, 160, 200, 160, 200};
		}

		PollfishEventListener.pollfishStartUp(isAppFree);
		adColonyScript.adColonyInit(isAppFree);
		GameBillingManagerExample.init(isAppFree);
		
		DontDestroyOnLoad(loading);
		
		int gameStartedGame = ObscuredPrefs.GetInt("gameStartedGame");
		// Counts down once per launch while the value is from 1 to 998; 0 and values of 999 or
		// more are left unchanged.
		if(gameStartedGame < 999 && gameStartedGame > 0)
			ObscuredPrefs.SetInt("gameStartedGame", gameStartedGame - 1);
		
		loading.guiText.fontSize = Screen.height / 8;
		instantStart = PlayerPrefs.GetInt("instantStart");
		if(instantStart == 1)
		{
			string levelName = ObscuredPrefs.GetString("notPerfect");
			// The level name must end in a world digit and a two-digit stage. Names shorter than
			// three characters throw. For a name ending "012", world 0 becomes 10 and the text
			// reads "Loading level 10-12".
			int world = int.Parse(" " + levelName[levelName.Length - 3]);
			int stage = int.Parse(" " + levelName[levelName.Length - 2] + levelName[levelName.Length - 1]);
			if(world == 0)
				world = 10;
			loading.guiText.text = "Loading level " + world + "-" + stage;
		}
		else if(instantStart == 2)
		{
			string levelName = ObscuredPrefs.GetString("Perfect");
			int world = int.Parse(" " + levelName[levelName.Length - 3]);
			int stage = int.Parse(" " + levelName[levelName.Length - 2] + levelName[levelName.Length - 1]);
			if(world == 0)
				world = 10;
			loading.guiText.text = "Loading level " + world + "-" + stage;
		}
		else
			loading.guiText.text = "Loading";
		buttonConfig.readButtons();
		
		timer = Time.time;
	}
	
	void Update()
	{
		switch(step)
		{
		case 0:
			// Starting at -0.5 gives a half-second delay before the fade, because Lerp clamps its
			// factor. The step ends 1.5 s after `timer`.
			float a = Time.time - timer - 0.5f;
			logo.guiTexture.color = new Color(
				logo.guiTexture.color.r,
				logo.guiTexture.color.g,
				logo.guiTexture.color.b,
				Mathf.Lerp(0, 0.5f, a)
			);
			if(a > 1)
			{
				step = 1;
				timer = Time.time;
			}
			break;
		case 1:
			a = Time.time - timer;
			if(a > 0.5f)
			{
				step = 2;
				timer = Time.time;
			}
			break;
		case 2:
			a = Time.time - timer;
			logo.guiTexture.color = new Color(
				logo.guiTexture.color.r,
				logo.guiTexture.color.g,
				logo.guiTexture.color.b,
				Mathf.Lerp(0.5f, 0, a)
			);
			if(a > 1)
			{
				// After the logo fades out, control goes to the loading text (step 20), not to
				// step 3.
				step = 20;
				timer = Time.time;
			}
			break;
		case 3:
			if(dataWWW.error != null || pictureWWW.error != null)
			{
				step = 20;
				timer = Time.time;
			}
			else
			{
				step = 10;
				timer = Time.time;
			}
			break;
		case 10:
			step = 11;
			timer = Time.time;
			bonus.guiTexture.texture = pictureWWW.texture;
			break;
		case 11:
			// float.Parse throws if the downloaded text is not numeric. The fixed arithmetic must
			// end in a whole number, or the bonus is skipped.
			float randBonus = float.Parse(dataWWW.text);
			randBonus += 12345;
			randBonus /= 13;
			randBonus -= 42148;
			randBonus /= 7;
			randBonus += 842;
			randBonus /= 3;
			if(randBonus % 1 != 0)
			{
				step = 15;
				break;
			}
			if(StaticScript.randGlobal == 0)
			{
				step = 15;
				break;
			}
			// The bonus is skipped unless bonusFlag is an exact multiple of randGlobal whose
			// quotient differs from the computed value.
			if(
				ObscuredPrefs.GetInt("bonusFlag") % StaticScript.randGlobal != 0 ||
				ObscuredPrefs.GetInt("bonusFlag") / StaticScript.randGlobal == (int)randBonus
			)
			{
				step = 15;
				break;
			}
			// If updateValues returns false, step stays 11 and the check is repeated on the next
			// frame.
			if(StaticScript.updateValues("bonus", null, null, null, null, (int)randBonus))
			{
				step = 12;
				timer = Time.time;
			}
			break;
		case 12:
			a = (Time.time - timer) * 4;
			bonus.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, Mathf.Lerp(0, 0.5f, a));
			if(a > 1)
			{
				step = 13;
				timer = Time.time;
				loading.guiText.color = new Color(0, 0, 0, 0);
			}
			break;
		case 13:
			// The bonus stays up until a touch, a key press, or 8 seconds.
			if(Input.touchCount > 0 || Input.anyKeyDown || Time.time - timer > 8)
			{
				step = 14;
				timer = Time.time;
			}
			break;
		case 14:
			a = (Time.time - timer) * 4;
			bonus.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, Mathf.Lerp(0.5f, 0, a));
			if(a > 1)
			{
				step = 15;
				timer = Time.time;
			}
			break;
		case 15:
			if(instantStart == 0)
			{
				Application.LoadLevel("mainMenu");
				connectGooglePlayServices();
			}
			else if(cancelIS)
			{
				Application.LoadLevel("mainMenu");
				PlayerPrefs.SetInt("instantStart", 0);
			}
			else if(instantStart == 1)
			{
				Application.LoadLevel(ObscuredPrefs.GetString("notPerfect"));
				cancelIS = true;
				connectGooglePlayServices();
			}
			else if(instantStart == 2)
			{
				Application.LoadLevel(ObscuredPrefs.GetString("Perfect"));
				cancelIS = true;
				connectGooglePlayServices();
			}
			break;
		case 20:
			a = (Time.time - timer) * 4;
			loading.guiText.color = new Color(
				loading.guiText.color.r,
				loading.guiText.color.g,
				loading.guiText.color.b,
				Mathf.Lerp(0, 1, a)
			);
			if(a > 1)
			{
				step = 21;
				timer = Time.time;
			}
			break;
		case 21:
			a = Time.time - timer;
			if(a > timerLimit)
			{
				// Once `timerLimit` has passed and both downloads finished cleanly, the bonus is
				// shown first.
				if(dataWWW.error == null && pictureWWW.error == null && dataWWW.isDone && pictureWWW.isDone && !bonusChecked)
				{
					step = 10;
					break;
				}
				if(instantStart == 0)
				{
					Application.LoadLevel("mainMenu");
					connectGooglePlayServices();
				}
				else if(cancelIS)
				{
					loading.guiText.text = "Error! Instant Start skipped";
					timerLimit = 2;
					// `timer` is not reset and `timerLimit` drops to 2, so the next frame takes
					// the `instantStart == 0` branch and loads the main menu.
					instantStart = 0;
					PlayerPrefs.SetInt("instantStart", 0);
				}
				else if(instantStart == 1)
				{
					Application.LoadLevel(ObscuredPrefs.GetString("notPerfect"));
					cancelIS = true;
					connectGooglePlayServices();
				}
				else if(instantStart == 2)
				{
					Application.LoadLevel(ObscuredPrefs.GetString("Perfect"));
					cancelIS = true;
					connectGooglePlayServices();
				}
			}
			break;
		}
	}
	
	void connectGooglePlayServices()
	{
		// Only the first call ever subscribes the listener. A stored 2 means an earlier connect
		// succeeded, so only reconnect; a stored 1 does nothing.
		if(!PlayerPrefs.HasKey("googlePlayServices"))
		{
			PlayerPrefs.SetInt("googlePlayServices", 1);
		    GooglePlayConnection.instance.connect();
		    GooglePlayConnection.instance.addEventListener("player_connected", googlePlayServicesConnected);
			isGooglePlayListener = true;
		}
		else if(PlayerPrefs.GetInt("googlePlayServices") == 2)
			GooglePlayConnection.instance.connect();
	}

	public static void callGoogleListener()
	{
		// Subscribes without checking `isGooglePlayListener`, so calling it while subscribed adds
		// the handler again.
		GooglePlayConnection.instance.connect();
		GooglePlayConnection.instance.addEventListener("player_connected", googlePlayServicesConnected);
		isGooglePlayListener = true;
	}
	
	public static void removeGooglePlayListener()
	{
		if(isGooglePlayListener)
		{
			GooglePlayConnection.instance.removeEventListener("player_connected", googlePlayServicesConnected);
			isGooglePlayListener = false;
		}
	}

	public static void googlePlayServicesConnected()
	{
		// Storing 2 makes later launches reconnect through `connectGooglePlayServices` without
		// subscribing again.
		PlayerPrefs.SetInt("googlePlayServices", 2);
		GooglePlayConnection.instance.removeEventListener("player_connected", googlePlayServicesConnected);
		isGooglePlayListener = false;
	}
}
