using UnityEngine;

public partial class mainMenuScript : MonoBehaviour 
{	
	/// <summary>
	/// Advances the credits screen by menuStep: 0, 50 and 60 fade the label in, 11 fades the
	/// credits image in, 1 waits for input, 2 fades the image out, and 22 slides the back button
	/// off.
	/// </summary>
	private void creditsScreen() // CRUDITS SCREEN
	{
		if ((menuStep==0)||(menuStep==50)||(menuStep==60))
		{
			// Multiplying by 5 makes one timer unit 0.2 s, so the label fade takes 0.2 s and the
			// step ends after 0.4 s.
			timer=(Time.time-menuTime)*5;
			label.guiTexture.texture=buttons[20];
			button2.guiTexture.texture=buttons[6];
			label.guiTexture.color=Color.Lerp(new Color(0.5f,0.5f,0.5f,0),new Color(0.5f,0.5f,0.5f,0.5f),timer);
			if (menuStep==0)
			{
				// Lerp clamps t, so the button stays just off the right edge while timer is below
				// 1, then slides in during the second 0.2 s.
				button2.guiTexture.pixelInset=new Rect(Mathf.Lerp(Screen.width,Screen.width-button2.guiTexture.pixelInset.width,timer-1),0,button2.guiTexture.pixelInset.width,button2.guiTexture.pixelInset.height);
			}
			if (timer>2)
			{
				menuStep=11;menuTime=Time.time;
				// The credits image starts fully transparent; step 11 fades it in and step 2
				// destroys it.
				temporary=new GameObject("napisy");
				temporary.AddComponent<GUITexture>();
				temporary.guiTexture.texture=buttons[68];
				temporary.guiTexture.pixelInset=new Rect(0,0,0,0);
				temporary.guiTexture.color=new Color(0.5f,0.5f,0.5f,0);
				temporary.transform.position=new Vector3(0.5f,0.5f,0);
				temporary.transform.localScale=new Vector3(1f,1f,1);
			}
		}// STEP 0
		// The steps are separate ifs, so a step set above runs here in the same frame with a timer
		// near zero.
		if (menuStep==11)
		{
			// Unscaled, so this fade lasts a whole second.
			timer=Time.time-menuTime;
			temporary.guiTexture.color=new Color(0.5f,0.5f,0.5f,Mathf.Lerp(0f,0.5f,timer));
			if (timer>1)
			{
				menuStep=1; menuTime=Time.time;
			}
		}
		if (menuStep==1)
		{
			button2.guiTexture.texture=buttons[6];
			// MENU RESET
			if (Input.GetKey(KeyCode.R) && Input.GetKey(KeyCode.E) && Input.GetKey(KeyCode.S))
			{
				StaticScript.resetValues();
				Debug.Log("reset");
			}
			// Z key - coins for debugging
			if (Input.GetKeyDown(KeyCode.Z))
			{	StaticScript.updateValues("extraCoin",null,null,null,null,5342);	Debug.Log("coins added");	}			
			
			if (Input.GetKeyUp(KeyCode.Escape))
			{
				menuTime=Time.time;menuStep=2;joyX=0;joyY=0;
			}
			if (Input.GetKeyDown(buttonConfig.bCancel))
			{
				menuTime=Time.time;
				menuStep=2; joyX=3;joyY=0;
			}
			for (int i=0;i<Input.touchCount;i++)
			{
				// Integer arithmetic: on a 960-pixel-high screen the hit area lies below y 260 and
				// right of the button's left edge.
				if (Input.GetTouch(i).position.x>button2.guiTexture.pixelInset.x) // TOUCH RECOGNITION - BUTTON PRESSED
				{	if (Input.GetTouch(i).position.y<Screen.height*13/48) {button2.guiTexture.texture=buttons[7];	}}
				if (Input.GetTouch(i).phase==TouchPhase.Ended)	// TOUCH RECOGNITION - CONTINUE TO MAIN MENU
				{
					if (Input.GetTouch(i).position.x>button2.guiTexture.pixelInset.x)
					{
						if (Input.GetTouch(i).position.y<Screen.height*13/48)
						{	menuStep=2;menuTime=Time.time;joyX=0;joyY=0;	}	
					}
				}
			}	
		}// STEP 1
		if (menuStep==2)
		{
			timer=(Time.time-menuTime)*5;
			temporary.guiTexture.color=new Color(0.5f,0.5f,0.5f,Mathf.Lerp(0.5f,0f,timer));
			if (timer>1)
			{
				menuStep=22; menuTime=Time.time;
				Destroy(temporary);
				menuSwish();
			}			
		}
		if (menuStep==22) // menu button slide
		{
			timer=(Time.time-menuTime)*5;
			label.guiTexture.color=Color.Lerp(new Color(0.5f,0.5f,0.5f,0.5f),new Color(0.5f,0.5f,0.5f,0),timer);
			// The background fades only while timer runs from 1 to 2, after the button has slid
			// out during 0 to 1.
			menuBG.guiTexture.color=new Color(menuBG.guiTexture.color.r,menuBG.guiTexture.color.g,menuBG.guiTexture.color.b,Mathf.Lerp(0.5f,0,timer-1));
			button2.guiTexture.pixelInset=new Rect(Mathf.Lerp(Screen.width-button2.guiTexture.pixelInset.width,Screen.width,timer),0,button2.guiTexture.pixelInset.width,button2.guiTexture.pixelInset.height);
			if (timer>2)
			{
				button2.guiTexture.texture=buttons[8];
				// Leaves the credits by switching menuType and restarting the step clock.
				menuType="main";
				menuStep=11; menuTime=Time.time;
				menuSwish();
			}			
		}
	}	
}
