/*
 * Builds a "rate it" popup on the first call and animates it on later calls. Five GUITexture
 * objects (a tint, a background and three buttons) are parented under one static holder, and the
 * holder's scale grows from zero to full over one second. All state is static and shared by every
 * caller, so the method has to be called again, for example once per frame, for the animation to
 * advance. Nothing in this class sets step back to 0, so the popup is built only once.
 */
using UnityEngine;

public class ratePtompt : MonoBehaviour {
	
	
	/// <summary>
	/// Time.time at which the grow animation started; set in step 0 and read in step 1.
	/// </summary>
	static float timer;
	/// <summary>
	/// 0 means the popup is not built yet; 1 means it is built and growing. Being private and
	/// static, it is changed only here.
	/// </summary>
	static byte step=0;
	/// <summary>
	/// Parent of all five popup pieces; scaling it scales the whole popup at once.
	/// </summary>
	static GameObject vessel;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public static bool rateItPopUp()
	{
		switch(step)
		{
		case 0:
			GameObject tint=new GameObject();
			GameObject okno=new GameObject();
			GameObject tak=new GameObject();
			GameObject przypomnijPozniej=new GameObject();
			GameObject niePrzypominaj=new GameObject();
			// Placed at the centre of the viewport, matching the x and y of every child, so the
			// children sit at its origin.
			vessel=new GameObject();
			
			vessel.transform.position = new Vector3(0.5f,0.5f,0);
			tint.AddComponent<GUITexture>();
			okno.AddComponent<GUITexture>();
			tak.AddComponent<GUITexture>();
			przypomnijPozniej.AddComponent<GUITexture>();
			niePrzypominaj.AddComponent<GUITexture>();
			
			tint.guiTexture.texture = Resources.Load("empty") as Texture;
			okno.guiTexture.texture = Resources.Load("rateItPromptBG") as Texture;
			tak.guiTexture.texture = Resources.Load("rateItPromptYes") as Texture;
			przypomnijPozniej.guiTexture.texture = Resources.Load("rateItPromptRemind") as Texture;
			niePrzypominaj.guiTexture.texture = Resources.Load("rateItPromptForget") as Texture;
			
			
			okno.guiTexture.texture = Resources.Load("rateItPromptBG") as Texture;
			tak.guiTexture.texture = Resources.Load("rateItPromptYes") as Texture;
			przypomnijPozniej.guiTexture.texture = Resources.Load("rateItPromptRemind") as Texture;
			niePrzypominaj.guiTexture.texture = Resources.Load("rateItPromptForget") as Texture;
			
			// The z values 9, 10 and 11 set the drawing order of the textures: tint, then
			// background, then the three buttons.
			tint.transform.position = new Vector3(0.5f,0.5f,9);
			okno.transform.position = new Vector3(0.5f,0.5f,10);
			tak.transform.position = new Vector3(0.5f,0.5f,11);
			przypomnijPozniej.transform.position = new Vector3(0.5f,0.5f,11);
			niePrzypominaj.transform.position = new Vector3(0.5f,0.5f,11);
			
			
			// The parent is assigned after the positions are set, so each child keeps its world
			// position, which is the holder's centre.
			tint.transform.parent = vessel.transform;
			okno.transform.parent = vessel.transform;
			tak.transform.parent = vessel.transform;
			przypomnijPozniej.transform.parent = vessel.transform;
			niePrzypominaj.transform.parent = vessel.transform;
			
			
			// Fully transparent black, so the tint is invisible at first.
			tint.guiTexture.color = new Color(0,0,0,0);
			tint.name="popUpTint";
			okno.name="popUpOkno";
			tak.name="popUpYes";
			przypomnijPozniej.name="popUpLater";
			niePrzypominaj.name="popUpForget";
			
			// Starts at zero size so that step 1 can grow it.
			vessel.transform.localScale=new Vector3(0,0,1);
			
			timer=Time.time;
			step=1;
			break;
		case 1:
			float time=Time.time-timer;
			// Mathf.Lerp clamps its t argument to 0..1. For example, 0.5 s after the build the
			// scale is 0.5, and from 1 s on it stays at 1.
			vessel.transform.localScale=new Vector3(Mathf.Lerp(0,1,time),Mathf.Lerp(0,1,time),1);
			break;
		}
		
		ratePtompt.print(step);
		// Every path returns false.
		return false;
	}
}
