/*
 * Switches the child object on and off in a repeating cycle after a start delay: the child stays
 * off for off seconds and on for on seconds, and nothing advances while StaticScript.kurtynaActive
 * is true.
 */
using UnityEngine;

public class electricShock : MonoBehaviour {
	float timer;
	bool start = false;
	public GameObject child;
	public bool startOff;
	public float off = 1f;
	public float on = 1f;
	public float delay = 2f;
	bool delayUpdate=false;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(!delayUpdate){
			// On the first frame the relative delay becomes an absolute level time, so delay 2 at
			// 0.5 s becomes 2.5.
			delay+=Time.timeSinceLevelLoad;
			delayUpdate = true;
		}if(!StaticScript.kurtynaActive){if(Time.timeSinceLevelLoad-delay>0 && !start){
			timer = Time.timeSinceLevelLoad;
			start = true;
		}
		if(start){if(startOff){if(Time.timeSinceLevelLoad-timer > off && !child.gameObject.activeSelf){
			child.gameObject.SetActive(true);
			timer = Time.timeSinceLevelLoad;
		}
		else if(Time.timeSinceLevelLoad-timer > on && child.gameObject.activeSelf){
			child.gameObject.SetActive(false);
			timer = Time.timeSinceLevelLoad;}
		}
		else {if(Time.timeSinceLevelLoad-timer > on && child.gameObject.activeSelf){
			child.gameObject.SetActive(false);
			timer = Time.timeSinceLevelLoad;}
		else if(Time.timeSinceLevelLoad-timer > off && !child.gameObject.activeSelf){
			child.gameObject.SetActive(true);
			timer = Time.timeSinceLevelLoad;}
		}}}
	}
}
