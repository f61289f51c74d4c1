/*
 * Runs a fixed, timed routine for a trap with two rotating blades and two shock effects. It is a
 * state machine driven from Update. Each step measures time from czas and resets czas when the
 * step ends. Rotation steps turn elapsed time into a 0..1 factor and Lerp between two angles.
 * Shock steps toggle the shocks on a timetable. After the last sweep, check is activated and the
 * trap stays in step 19.
 */
using UnityEngine;

public class rotatingShockTrap : MonoBehaviour {
	
	public GameObject blade1;
	public GameObject blade2;
	
	public GameObject shock1;
	public GameObject shock2;
	
	public GameObject check;	
	
	/// <summary>
	/// Index of the current step in the routine; advanced only by Update.
	/// </summary>
	byte step=0;
	/// <summary>
	/// Time.timeSinceLevelLoad at which the current step began.
	/// </summary>
	float czas;
	/// <summary>
	/// Elapsed time in the current step, scaled in rotation steps so that 1 means the move is
	/// finished.
	/// </summary>
	float timer;
// Use this for initialization
	void Start () {
		// The second blade and second shock stay hidden until step 6 reveals them.
		blade2.SetActive(false);
		shock2.SetActive(false);
	}
	
// Update is called once per frame
	void Update () {
		switch(step){
			case 0:
				czas = Time.timeSinceLevelLoad;
				step=1;
				break;
			case 1:
				// Waits one second before the first move.
				if(Time.timeSinceLevelLoad-czas>1){czas = Time.timeSinceLevelLoad;step=2;}
				break;
			case 2:
				// A factor of 0.8 makes the turn to -180 degrees take 1.25 s. Lerp clamps, so the
				// blade rests at -180 when the step ends.
				timer = (Time.timeSinceLevelLoad-czas)*0.8f;
				blade1.transform.eulerAngles=new Vector3(0,0,Mathf.Lerp(0,-180,timer));
				if(timer > 1){czas = Time.timeSinceLevelLoad;step=3;}
				break;
			case 3:
				timer = Time.timeSinceLevelLoad-czas;
				// Between 0.3 and 0.6 s the shock is off; after 0.6 s it is on. Before 0.3 s its
				// state is left as it was.
				if(timer>0.6f){shock1.SetActive(true);}
				else if(timer>0.3f){shock1.SetActive(false);}
					
				if(timer > 1){czas = Time.timeSinceLevelLoad;step=4;}
				break;
			case 4:
				// A factor of 0.2 stretches this 540-degree sweep over 5 s.
				timer = (Time.timeSinceLevelLoad-czas)*0.2f;
				blade1.transform.eulerAngles=new Vector3(0,0,Mathf.Lerp(-180,360,timer));
				if(timer > 1){czas = Time.timeSinceLevelLoad;step=5;}
				break;
			case 5:
				timer = (Time.timeSinceLevelLoad-czas)*0.5f;
				blade1.transform.eulerAngles=new Vector3(0,0,Mathf.Lerp(360,90,timer));
				if(timer > 1){czas = Time.timeSinceLevelLoad;step=6;}
				break;
			case 6:
				timer=Time.timeSinceLevelLoad-czas;
				// After 0.6 s the second blade appears at 90 degrees, the same angle blade1 ended
				// on in step 5.
				if(timer>0.6f){shock1.SetActive(true);blade2.SetActive(true);shock2.SetActive(true);blade2.transform.eulerAngles=new Vector3(0,0,90);}
				else if(timer>0.3f){shock1.SetActive(false);}
				if(timer > 1){czas = Time.timeSinceLevelLoad;step=7;}
				break;
			case 7:
				// 1.5 gives a move of about 0.67 s. The blades spread symmetrically around 90
				// degrees, to 9 and 171.
				timer = (Time.timeSinceLevelLoad-czas)*1.5f;
				blade1.transform.eulerAngles=new Vector3(0,0,Mathf.Lerp(90,9,timer));
				blade2.transform.eulerAngles=new Vector3(0,0,Mathf.Lerp(90,171,timer));
				if(timer > 1){czas = Time.timeSinceLevelLoad;step=8;}
				break;
			case 8:
				timer=Time.timeSinceLevelLoad-czas;
				if(timer > 0.5f){czas = Time.timeSinceLevelLoad;step=9;}
				break;
			case 9:
				timer = (Time.timeSinceLevelLoad-czas)*1f;
				blade1.transform.eulerAngles=new Vector3(0,0,Mathf.Lerp(9,135,timer));
				blade2.transform.eulerAngles=new Vector3(0,0,Mathf.Lerp(171,45,timer));
				if(timer > 1){czas = Time.timeSinceLevelLoad;step=10;}
				break;
			case 10:
				timer=Time.timeSinceLevelLoad-czas;
				if(timer>0.8f){shock1.SetActive(true);shock2.SetActive(true);}
				else if(timer>0.2f){shock1.SetActive(false);shock2.SetActive(false);}
				if(timer > 1){czas = Time.timeSinceLevelLoad;step=11;}
				break;
			case 11:
				timer = (Time.timeSinceLevelLoad-czas)*1.5f;
				blade1.transform.eulerAngles=new Vector3(0,0,Mathf.Lerp(135,265,timer));
				blade2.transform.eulerAngles=new Vector3(0,0,Mathf.Lerp(45,-85,timer));
				if(timer > 1){czas = Time.timeSinceLevelLoad;step=12;}
				break;
			case 12:
				timer=Time.timeSinceLevelLoad-czas;
				if(timer > 0.5f){czas = Time.timeSinceLevelLoad;step=13;}
				break;
			case 13:
				timer = (Time.timeSinceLevelLoad-czas)*1f;
				blade1.transform.eulerAngles=new Vector3(0,0,Mathf.Lerp(265,180,timer));
				blade2.transform.eulerAngles=new Vector3(0,0,Mathf.Lerp(-85,0,timer));
				if(timer > 1){czas = Time.timeSinceLevelLoad;step=14;}
				break;
			case 14:
				// 0.12 makes this the longest move, about 8.3 s, with 630 degrees for blade1 and
				// 720 for blade2.
				timer = (Time.timeSinceLevelLoad-czas)*0.12f;
				blade1.transform.eulerAngles=new Vector3(0,0,Mathf.Lerp(180,810,timer));
				blade2.transform.eulerAngles=new Vector3(0,0,Mathf.Lerp(0,720,timer));
				if(timer > 1){czas = Time.timeSinceLevelLoad;step=15;}
				break;
			case 15:
				timer=Time.timeSinceLevelLoad-czas;
				if(timer>0.6f){shock1.SetActive(true);shock2.SetActive(true);}
				else if(timer>0.1f){shock1.SetActive(false);shock2.SetActive(false);}
				// Shock steps 15 and 17 last only 0.7 s instead of 1 s.
				if(timer > 0.7f){czas = Time.timeSinceLevelLoad;step=16;}
				break;
			case 16:
				timer = (Time.timeSinceLevelLoad-czas)*2;
				blade1.transform.eulerAngles=new Vector3(0,0,Mathf.Lerp(810,900,timer));
				blade2.transform.eulerAngles=new Vector3(0,0,Mathf.Lerp(720,630,timer));
				if(timer > 1){czas = Time.timeSinceLevelLoad;step=17;}
				break;
			case 17:
				timer=Time.timeSinceLevelLoad-czas;
				if(timer>0.6f){shock1.SetActive(true);shock2.SetActive(true);}
				else if(timer>0.1f){shock1.SetActive(false);shock2.SetActive(false);}
				if(timer > 0.7f){czas = Time.timeSinceLevelLoad;step=18;}
				break;
			case 18:
				timer = (Time.timeSinceLevelLoad-czas)*2;
				blade1.transform.eulerAngles=new Vector3(0,0,Mathf.Lerp(900,990,timer));
				blade2.transform.eulerAngles=new Vector3(0,0,Mathf.Lerp(630,540,timer));
				if(timer > 1){czas = Time.timeSinceLevelLoad;step=19;}
				break;
			case 19:
				timer=Time.timeSinceLevelLoad-czas;
				// step stays at 19, so check stays active from 0.1 s after the last sweep.
				if(timer>0.1f){check.SetActive(true);}
				break;
		}
	}
}
