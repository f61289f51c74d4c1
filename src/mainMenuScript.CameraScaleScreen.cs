/*
 * Runs the camera-zoom options page as a three-step state machine on menuStep, advancing a little
 * on each call. Step 0 sets up the page while its label is still fully transparent, then fades and
 * slides it in. Step 1 reads keys, the horizontal axis and touches to change
 * Camera.main.orthographicSize within 10.2 to 30, and to leave the page. Step 2 fades the page out
 * and hands over to the settings menu at step 10. menuTime, timer, tipShow and tipAlpha carry the
 * timing and fade state from one step to the next.
 */
using UnityEngine;

public partial class mainMenuScript : MonoBehaviour {
	void cameraScaleScreen()
	{
		if (menuStep == 0)
		{
			// Scaling by 5 makes the transition finish in 0.2 seconds; the lerps clamp anything
			// past 1.
			timer = (Time.time - menuTime) * 5;
			
			// Setup runs only while the label alpha is still exactly zero, before the fade below
			// raises it.
			if (label.guiTexture.color.a == 0)
			{ // Options Page
				label.guiTexture.texture = buttons[19];
				button1.guiTexture.texture = buttons[4];
				button2.guiTexture.texture = buttons[6];
				cameraScaleText.guiText.fontSize = Screen.height * 45 / 480;
				cameraScaleText.guiText.color = new Color(0.8275f, 0.5922f, 0.3569f, 1);
				// The percentage maps size 10 to 0%, so the clamp limits give 10.2 → 1% and 30 →
				// 100%.
				cameraScaleText.guiText.text = "Camera Zoom " + Mathf.RoundToInt((Camera.main.orthographicSize - 10) * 5) + "%";
				cameraScaleText.transform.position = new Vector3(0.315f, 0, 0);
				cameraScaleText.GetComponent<guiTextShadow>().updateShadow(0, 0, null);
							
				cameraScaleTip.guiText.fontSize = Screen.height * 45 / 480;
				cameraScaleTip.guiText.text = "Slide to change Camera Zoom";
				cameraScaleTip.transform.position = new Vector3(0.5f, 0.75f, 0);
				// The tip starts invisible; step 1 fades it in later.
				cameraScaleTip.guiText.color = new Color(0.8275f, 0.5922f, 0.3569f, 0);
				cameraScaleTip.GetComponent<guiTextShadow>().updateShadow(1, cameraScaleTip.guiText.color.a, null);
			}
			
			cameraScaleText.transform.position = new Vector3(0.315f, Mathf.Lerp(0f, 0.13f, timer), 0f);
    		label.guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0f), new Color(0.5f, 0.5f, 0.5f, 0.5f), timer);
			button1.guiTexture.pixelInset = new Rect(Mathf.Lerp(-button1.guiTexture.pixelInset.width, 0, timer),0, button1.guiTexture.pixelInset.width, button1.guiTexture.pixelInset.height);
			
			// tipShow set here makes step 1 start the delayed tip fade-in, counted from this
			// menuTime.
			if (timer > 1)
			{
				playerMove.runBoy = true;
				menuStep = 1;
				menuTime = Time.time;
				tipShow = true;
			}
		}
		
		if (menuStep == 1)
		{
			// Unscaled here, so timer counts plain seconds in this step.
			timer = Time.time - menuTime;
			
			// Textures are reset every frame, so the pressed textures set by touches below show
			// only while a touch stays on a button.
			button1.guiTexture.texture = buttons[4];
			button2.guiTexture.texture = buttons[6];
			
			if(!tipShow)
			{
				// Fades from the alpha captured in tipAlpha to zero over 0.5 seconds; the shadow
				// keeps updating until 0.6 seconds.
				cameraScaleTip.guiText.color = Color.Lerp(new Color(0.8275f, 0.5922f, 0.3569f, tipAlpha), new Color(0.8275f, 0.5922f, 0.3569f, 0), timer * 2);
				
				if (timer * 2 <= 1.2f)
				{
					cameraScaleTip.GetComponent<guiTextShadow>().updateShadow(1, cameraScaleTip.guiText.color.a, null);
				}
			}
			else
			{
				// Fade-in starts 2 seconds after menuTime and is full at 3 seconds.
				cameraScaleTip.guiText.color = Color.Lerp(new Color(0.8275f, 0.5922f, 0.3569f, 0), new Color(0.8275f, 0.5922f, 0.3569f, 1), timer - 2);
				cameraScaleTip.GetComponent<guiTextShadow>().updateShadow(1, cameraScaleTip.guiText.color.a, null);
			}
			
			// Action saves the zoom to PlayerPrefs under "cameraZoom" and calls menuAction; Cancel
			// and Escape leave without saving.
			if (Input.GetKeyDown(buttonConfig.bAction))
			{ // Back
				playerMove.runBoy = false;
				
				PlayerPrefs.SetFloat("cameraZoom", Camera.main.orthographicSize);
				
				
				menuStep = 2;
				
				menuTime = Time.time;
				// tipAlpha keeps the tip's current alpha so step 2 fades out from where it is.
				tipAlpha = cameraScaleTip.guiText.color.a;
				
				joyX = 1;
				joyY = 4;
				menuSwish();
				menuAction();
			}
			else if (Input.GetKeyDown(buttonConfig.bCancel))
			{ // Return
				playerMove.runBoy = false;
				menuStep = 2;
				
				menuTime = Time.time;
				tipAlpha = cameraScaleTip.guiText.color.a;
				
				joyX = 1;
				joyY = 4;
				menuSwish();
			}
			else if (Input.GetKeyUp(KeyCode.Escape))
			{ // Back
				playerMove.runBoy = false;
				
				menuStep = 2;
				
				menuTime = Time.time;
				tipAlpha = cameraScaleTip.guiText.color.a;
				
				menuSwish();
			}
			
			// Changes the zoom by 0.1 per frame while the axis is past 0.9; the first change hides
			// the tip and restarts menuTime for its fade-out.
			if (Input.GetAxis(buttonConfig.HAxis) > 0.9f)
			{
				if (tipShow)
				{
					tipShow = false;
					menuTime = Time.time;
					tipAlpha = cameraScaleTip.guiText.color.a;
				}
				float camZ = Camera.main.orthographicSize;
				camZ += .1f;
				if (camZ > 30) { camZ = 30; }
				if (camZ < 10.2f) { camZ = 10.2f; }
				Camera.main.orthographicSize = camZ;
			}
			else if (Input.GetAxis(buttonConfig.HAxis) < -0.9f)
			{
				if (tipShow)
				{
					tipShow = false;
					menuTime = Time.time;
					tipAlpha = cameraScaleTip.guiText.color.a;
				}
				float camZ = Camera.main.orthographicSize;
				camZ -= .1f;
				if (camZ > 30) { camZ = 30; }
				if (camZ < 10.2f) { camZ = 10.2f; }
				Camera.main.orthographicSize = camZ;
			}
			
			// Any touch counts as interaction and starts hiding the tip.
			for(int i = 0; i < Input.touchCount; i++)
			{
				if (tipShow)
				{
					tipShow = false;
					menuTime = Time.time;
					tipAlpha = cameraScaleTip.guiText.color.a;
				}
				
				// The strip below 13/48 of the screen height holds the buttons; a touch there
				// shows the pressed texture.
				if (Input.GetTouch(i).position.x < button1.guiTexture.pixelInset.x + button1.guiTexture.pixelInset.width)
				{
					if (Input.GetTouch(i).position.y < Screen.height * 13 / 48)
					{
						button1.guiTexture.texture = buttons[5];
					}
				}
				
				if (Input.GetTouch(i).position.x > button2.guiTexture.pixelInset.x)
				{
					if (Input.GetTouch(i).position.y < Screen.height * 13 / 48)
					{
						button2.guiTexture.texture = buttons[7];
					}
				}
				
				// A drag in the middle band, between 13/48 and 39/48 of the height, zooms by
				// deltaPosition.x / 10. For example, a 50-pixel drag to the right adds 5.
				if (Input.GetTouch(i).phase == TouchPhase.Moved)
				{
					if (Input.GetTouch(i).position.y > Screen.height * 13 / 48)
					{
						if (Input.GetTouch(i).position.y < Screen.height * 39 / 48)
						{
							float camZ = Camera.main.orthographicSize;
							camZ += Input.GetTouch(i).deltaPosition.x / 10;
							if (camZ > 30) { camZ = 30; }
							if (camZ < 10.2f) { camZ = 10.2f; }
							Camera.main.orthographicSize = camZ;
						}
					}
				}
				
				if (Input.GetTouch(i).phase == TouchPhase.Ended)
				{
					if (Input.GetTouch(i).position.x < button1.guiTexture.pixelInset.x + button1.guiTexture.pixelInset.width)
					{
						// Screen.height * 130 / 480 gives the same integer as Screen.height * 13 /
						// 48, so this matches the pressed-texture strip.
						if (Input.GetTouch(i).position.y < Screen.height * 130 / 480)
						{ // Back
							playerMove.runBoy = false;
							
							PlayerPrefs.SetFloat("cameraZoom", Camera.main.orthographicSize);
							
							menuStep = 2;
							
							menuTime = Time.time;
							tipAlpha = cameraScaleTip.guiText.color.a;
							
							menuSwish();
							menuAction();
						}
					}
					
					if (Input.GetTouch(i).position.x > button2.guiTexture.pixelInset.x)
					{
						if (Input.GetTouch(i).position.y < Screen.height * 130 / 480)
						{ // Return
							playerMove.runBoy = false;
							
							menuStep = 2;
							
							menuTime = Time.time;
							tipAlpha = cameraScaleTip.guiText.color.a;
							
							menuSwish();
						}
					}
				}
			}
			
			cameraScaleText.guiText.text = "Camera Zoom " + Mathf.RoundToInt((Camera.main.orthographicSize - 10) * 5) + "%";
			cameraScaleText.GetComponent<guiTextShadow>().updateShadow(0, 0, null);
		}
		
		if (menuStep == 2)
		{
			// Scaled by 5 again, so the fade-out also takes 0.2 seconds.
			timer = (Time.time - menuTime) * 5;
			
			cameraScaleTip.GetComponent<guiTextShadow>().updateShadow(1, cameraScaleTip.guiText.color.a, null);
			cameraScaleTip.guiText.color = Color.Lerp(new Color(0.8275f, 0.5922f, 0.3569f, tipAlpha), new Color(0.8275f, 0.5922f, 0.3569f, 0), timer);
			
			cameraScaleText.transform.position = new Vector3(0.315f, Mathf.Lerp(.13f, 0f, timer), 0f);
    		label.guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0.5f), new Color(0.5f, 0.5f, 0.5f, 0f), timer);
			button1.guiTexture.pixelInset = new Rect(Mathf.Lerp(0, -button1.guiTexture.pixelInset.width, timer),0, button1.guiTexture.pixelInset.width, button1.guiTexture.pixelInset.height);
			// The menu background fades in as this page fades out.
			menuBG.guiTexture.color = Color.Lerp(new Color(0.5f, 0.5f, 0.5f, 0f), new Color(0.5f, 0.5f, 0.5f, 0.5f), timer);
	        
			
			// Once the fade-out ends, control passes to the "settings" menu at step 10 with a
			// fresh menuTime.
			if (timer > 1)
			{
				titleScreen.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
				optionsCamera.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
				
				menuType = "settings";
				menuStep = 10;
				
				menuTime = Time.time;
				
				menuSwish();
			}
		}
	}
}
