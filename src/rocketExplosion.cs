/*
 * Plays the explosion sound and sets up the explosion's particles when the object appears, and
 * increments the "rocketExploded" counter in PlayerPrefs. The collider is switched off after 0.3
 * s, and the object destroys itself after 1.5 s.
 */
using UnityEngine;

public class rocketExplosion : MonoBehaviour {
	
	float czas;
	
	// Use this for initialization
	void Start () {		
		AudioSource explosionSound = mySound.playClip("explosion", this.transform, 1f, Time.timeScale, false, "audioClip");	
		// Pans the sound by the explosion's horizontal offset from the camera. For example, 20
		// units to the right gives a pan of 0.5.
		explosionSound.pan=(this.transform.position.x-Camera.main.transform.position.x)/40;
		czas = Time.time;
		particleSystem.renderer.sortingLayerName = "shape";
		particleSystem.renderer.sortingOrder = -150;
		PlayerPrefs.SetInt("rocketExploded",PlayerPrefs.GetInt("rocketExploded")+1);
	}
	
	// Update is called once per frame
	void Update () {	
		if(Time.time-czas>0.3){collider2D.enabled=false;}
		if(Time.time-czas>1.5){Destroy(this.gameObject);}
	}
}
