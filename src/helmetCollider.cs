/*
 * When the helmet hits anything but Player, it plays a bang if it is on screen, stops colliding
 * and destroys itself three seconds later.
 */
using UnityEngine;

public class helmetCollider : MonoBehaviour {
	bool autoDestruct = false;
	float aDTimer;
	public SpriteRenderer Down, Up;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(autoDestruct)
			if(Time.time - aDTimer > 3)
				Destroy(gameObject);
	}
	void OnCollisionEnter2D(Collision2D hit){
		if(hit.gameObject.name != "Player"){
			// The sound plays only inside the screen bounds. Its volume grows with the square of
			// the impact speed: at speed 10 it is soundVol·100/600.
			if(Camera.main.WorldToScreenPoint(transform.position).x>0)
			if(Camera.main.WorldToScreenPoint(transform.position).x<Screen.width)
			if(Camera.main.WorldToScreenPoint(transform.position).y>0)
			if(Camera.main.WorldToScreenPoint(transform.position).y<Screen.height)
				mySound.playClip(mySound.helmetBang,transform,StaticScript.soundVol*hit.relativeVelocity.sqrMagnitude/600,0.6f,false,"audioClip");
			collider2D.enabled = false;
			autoDestruct = true;
			aDTimer = Time.time;
			// Keeps Up drawn above Down at high sorting orders.
			Down.sortingOrder = 50;
			Up.sortingOrder = 51;
		}
	}
}
