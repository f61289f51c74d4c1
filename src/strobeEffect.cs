/*
 * Flashes a GUITexture overlay in a timed loop: wait 1 s, fade up to half alpha, hold, fade down,
 * pause, repeat. After the loop finishes it hides the overlay and activates check. If the player
 * dies, the overlay fades out instead.
 */
using UnityEngine;

public class strobeEffect : MonoBehaviour {
	
	public GUITexture strobe;
	public move player;
	/// <summary>
	/// Start time of the current step, in timeSinceLevelLoad.
	/// </summary>
	float czas;
	float timer;
	byte step =0;
	public float lightOff;
	public float lightOn;
	float randomColor;
	public GameObject check;
	/// <summary>
	/// Number of flash cycles done; it reaches 32 only in step 4.
	/// </summary>
	byte counter;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// Checked before the switch every frame, so once player.died is set the routine stays in
		// step 10.
		if(player.died){step=10; czas = Time.timeSinceLevelLoad;}
		switch(step)
		{
		case 0:
			czas = Time.timeSinceLevelLoad;
			step=11;
			break;
		case 11:
			timer = Time.timeSinceLevelLoad-czas;
			if(timer>1){step=1;czas = Time.timeSinceLevelLoad;}
			break;
		case 1:
			// Dividing by lightOn makes the fade last lightOn seconds; Lerp clamps the alpha at
			// 0.5.
			timer =(Time.timeSinceLevelLoad-czas)/lightOn;
			strobe.color = new Color(strobe.color.r,strobe.color.g,strobe.color.b,Mathf.Lerp(0,0.5f,timer));
			if(timer>1){step=2; czas = Time.timeSinceLevelLoad;}
			break;
		case 2:
			timer = Time.timeSinceLevelLoad-czas ;
			if(timer>lightOff){step=3; czas = Time.timeSinceLevelLoad;}
			break;
		case 3:
			timer =(Time.timeSinceLevelLoad-czas)/lightOn;
			strobe.color = new Color(strobe.color.r,strobe.color.g,strobe.color.b,Mathf.Lerp(0.5f,0,timer));
			if(timer>1){step=4; czas = Time.timeSinceLevelLoad;}
			break;
		case 4:
			timer = Time.timeSinceLevelLoad-czas;
			// The pause after each flash also uses lightOn. counter starts at 0 and is compared
			// before it is incremented, so 33 cycles run before the overlay is hidden and check is
			// activated.
			if(timer>lightOn){if(counter==32){step=20; strobe.gameObject.SetActive(false); check.SetActive(true);}else{step=1; czas = Time.timeSinceLevelLoad; counter++;}}
			break;
		case 10:
			timer =(Time.timeSinceLevelLoad-czas)*5;
			// Removes 0.05 alpha per frame, so the fade depends on frame rate.
			strobe.color -= new Color(0,0,0,0.05f);
			break;
		}
		
	}
}
