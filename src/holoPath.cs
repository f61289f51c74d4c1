/*
 * Blinks the child object, and with standalone also the two end objects, in a repeating
 * visible/hidden cycle that begins after a start delay and freezes while
 * StaticScript.kurtynaActive is true. Update turns delay into an absolute level time on its first
 * running frame, then uses timer to mark each switch: visible phases last on seconds and hidden
 * phases off seconds. In the last quarter second of each visible phase the sprite tint fades
 * toward pink unless wholeObject is set.
 */
using UnityEngine;

public class holoPath : MonoBehaviour {
	public float off = 1f;
	public float on = 1f;
	public float delay;
	
	private float timer;
	private bool start = false;
	
	
	public GameObject child;
	public GameObject childEnd1;
	public GameObject childEnd2;
	public bool wholeObject;
	
	public bool startOFF;
	
	private bool delayUpdate = false;
	
	public bool standalone = false;

	// Use this for initialization
	void Start () {
		if(startOFF){
			child.gameObject.SetActive(false);
			
			if(standalone){
				childEnd1.gameObject.SetActive(false);
				childEnd2.gameObject.SetActive(false);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(!StaticScript.kurtynaActive){
	
		if(!delayUpdate){
			// Runs once, on the first frame the curtain flag is off: with delay 2 and that frame
			// at 0.5 s, the cycle starts after 2.5 s.
			delay = Time.timeSinceLevelLoad + delay;
			delayUpdate = true;
		}
		//delay
		if(Time.timeSinceLevelLoad -delay > 0 && start == false){
			timer = Time.timeSinceLevelLoad;	
			start = true;
			if(startOFF){
				// Backdating timer by off makes the hidden-phase check pass on the next frame, so
				// a child hidden in Start appears at once rather than after a full off period.
				timer = timer - off;
			}
		}
		else if(start == true){
			if(startOFF){
					if(child.gameObject.activeSelf){
						if(!wholeObject){
						// The factor ((elapsed - on) + 0.25) * 4 is negative, so white, until 0.25
						// s before the phase ends; with on 1 and elapsed 0.875 it is 0.5, and
						// Color.Lerp clamps it to 1 at the end.
						child.GetComponent<SpriteRenderer>().color = Color.Lerp (new Color(1,1,1,1), new Color(1,0.4f,1,1), ((Time.timeSinceLevelLoad - timer) - on + .25f) * 4);
							if(standalone){
								childEnd1.GetComponent<SpriteRenderer>().color = child.GetComponent<SpriteRenderer>().color;
								childEnd2.GetComponent<SpriteRenderer>().color = child.GetComponent<SpriteRenderer>().color;
							}
						}
						// Resetting timer here makes the hidden phase count from the moment of
						// hiding.
						if(Time.timeSinceLevelLoad - timer > on){
							child.gameObject.SetActive(false);
							if(standalone){
								childEnd1.gameObject.SetActive(false);
								childEnd2.gameObject.SetActive(false);
							}
							timer = Time.timeSinceLevelLoad;
						}
					}
					// timer was just reset if the child was hidden above, so this fires only on a
					// later frame, once off seconds have passed.
					if(Time.timeSinceLevelLoad - timer > off && child.gameObject.activeSelf == false){		
						child.gameObject.SetActive(true);
						if(standalone){
							childEnd1.gameObject.SetActive(true);
							childEnd2.gameObject.SetActive(true);
						}
						timer = Time.timeSinceLevelLoad;
						if(!wholeObject){
							// Restores white because the previous visible phase left the tint at
							// or near pink.
							child.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
							if(standalone){
								childEnd1.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
								childEnd2.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
							}
						}
					}
			}else{
				// Without startOFF the child starts visible, so the first visible phase runs on
				// seconds from the end of the delay.
				if(child.gameObject.activeSelf){
						if(!wholeObject){
						child.GetComponent<SpriteRenderer>().color = Color.Lerp (new Color(1,1,1,1), new Color(1,0.4f,1,1), ((Time.timeSinceLevelLoad - timer) - on + .25f) * 4);
							if(standalone){
								childEnd1.GetComponent<SpriteRenderer>().color = child.GetComponent<SpriteRenderer>().color;
								childEnd2.GetComponent<SpriteRenderer>().color = child.GetComponent<SpriteRenderer>().color;
							}
						}
						if(Time.timeSinceLevelLoad - timer > on){
							child.gameObject.SetActive(false);
							if(standalone){
								childEnd1.gameObject.SetActive(false);
								childEnd2.gameObject.SetActive(false);
							}
							timer = Time.timeSinceLevelLoad;
						}
					}
					if(Time.timeSinceLevelLoad - timer > off && child.gameObject.activeSelf == false){		
						child.gameObject.SetActive(true);
						if(standalone){
							childEnd1.gameObject.SetActive(true);
							childEnd2.gameObject.SetActive(true);
						}
						timer = Time.timeSinceLevelLoad;
						if(!wholeObject){
							child.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
							if(standalone){
								childEnd1.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
								childEnd2.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
							}
						}
					}
			}
		}
		}

	}
}
