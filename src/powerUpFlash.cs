/*
 * Shows a power-up flash as a GUI texture chosen by the object's z position, grows it from an
 * empty rect into a centred square 300/800 of screen width wide, and fades it out, destroying the
 * object once invisible.
 */
using UnityEngine;

public class powerUpFlash : MonoBehaviour {
	float size;
	float timer;
	public Texture2D helmetFlash;
	public Texture2D clockFlash;
	public Texture2D magnetFlash;
	public Texture2D extraJumpFlash;
	
	void Start () {
		if(transform.position.z==3.1f){
			guiTexture.texture = helmetFlash;
		}else if(transform.position.z==3.2f){
			guiTexture.texture = clockFlash;
		}else if(transform.position.z==3.3f){
			guiTexture.texture = magnetFlash;
		}else if(transform.position.z==3.4f){
			guiTexture.texture = extraJumpFlash;
		}
		guiTexture.pixelInset = new Rect(0,0,0,0);
		size = Screen.width*300/800;
		timer = Time.realtimeSinceStartup;
	}
	
	void Update () {
		if(guiTexture.enabled){
			float actTime = (Time.realtimeSinceStartup-timer)*2;
			guiTexture.pixelInset = new Rect(Mathf.Lerp(0,-size/2, actTime),
											 Mathf.Lerp(0,-size/2, actTime),
											 Mathf.Lerp(0,size, actTime),
											 Mathf.Lerp(0,size, actTime));
			// Lerp clamps, so alpha holds at 0.5 until actTime reaches 0.5 (0.25 s) and falls to 0
			// at actTime 1 (0.5 s), when growth also finishes.
			guiTexture.color = new Color(guiTexture.color.r, guiTexture.color.g, guiTexture.color.b,Mathf.Lerp(0.5f,0,((actTime-0.5f)*2)));
			if(guiTexture.color.a==0){
				Destroy(gameObject);
			}
		}
	}
}
