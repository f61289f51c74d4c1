/*
 * Gives a saw-breaking effect a hearing range of three times the camera's orthographic size, a
 * random pitch scaled by timeScale and the shared sound volume. The object is destroyed after one
 * second, or at once when kurtynaActive is set.
 */
using UnityEngine;

public class sawDemolition : MonoBehaviour {

	float czas;
	
	void Start () {
		GetComponent<AudioSource>().maxDistance=Camera.main.orthographicSize*3f;
		// Random.value/2+0.5 gives a pitch factor between 0.5 and 1.
		GetComponent<AudioSource>().pitch=(Random.value/2+0.5f)*Time.timeScale;
		GetComponent<AudioSource>().volume=StaticScript.soundVol;
		czas=Time.time;
		
	}
	
	void Update () {
		if(Time.time-czas>1 || StaticScript.kurtynaActive){Destroy(this.gameObject);}
	}
}
