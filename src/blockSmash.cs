/*
 * Drives a repeating crusher: delay seconds after level load it lerps from start to end, shakes
 * Camera.main when it lands, holds for downTime, lerps back, waits upTime and repeats. step holds
 * the phase and czas the time the phase began; nothing advances while StaticScript.kurtynaActive
 * is set.
 */
using UnityEngine;

public class blockSmash : MonoBehaviour {
	
	public Transform start;
	public Transform end;
	public float delay;
	public float downSpeed;
	public float upSpeed;
	public float downTime;
	public float upTime;
	
	private byte step = 0;
	private float czas;
	private float timer;
	private Vector3 cameraPosition;
	private Quaternion cameraRotation;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(!StaticScript.kurtynaActive){
		switch(step){
			case 0: if(Time.timeSinceLevelLoad - delay >= 0) {
						czas = Time.timeSinceLevelLoad;
						step = 1;
					}
					break;
			// timer reaches 1 after 1/downSpeed seconds, e.g. downSpeed 2 gives 0.5 s; Lerp
			// clamps, so the last frame lands on end.
			case 1: timer = (Time.timeSinceLevelLoad - czas) * downSpeed;
					transform.localPosition = Vector2.Lerp(start.localPosition, end.localPosition, timer);
					if(timer > 1){
						czas = Time.timeSinceLevelLoad;
						step = 3;
						cameraPosition = Camera.main.transform.position;
						cameraRotation = Camera.main.transform.rotation;
					} 
					break;
			case 3: timer = Time.timeSinceLevelLoad - czas;	// helper
					// Shake strength falls with the camera's squared distance to end: 20 units
					// away gives 400/1000, so d = 3.6; once the squared distance reaches 3000
					// (about 54.8 units) d is 1 and no shake occurs.
					float d = 4 - (Camera.main.transform.position - end.transform.position).sqrMagnitude/1000;
					if(timer < 0.2f && d > 1) {
						Camera.main.transform.position = new Vector3(cameraPosition.x + Random.Range(0, d),
							cameraPosition.y + Random.Range(0, d), cameraPosition.z);
						Camera.main.transform.rotation = cameraRotation;
						Camera.main.transform.RotateAround(Camera.main.transform.position, new Vector3(0, 0, 1),
							Random.Range(-d, d));	
					}
					if(timer > downTime){
						Camera.main.transform.rotation = cameraRotation;
						czas = Time.timeSinceLevelLoad;
						step = 4;
					}
					break;
			case 4: timer = (Time.timeSinceLevelLoad - czas) * upSpeed;
					transform.localPosition = Vector2.Lerp(end.localPosition, start.localPosition, timer);
					if(timer > 1){
						cameraPosition = Camera.main.transform.position;
						czas = Time.timeSinceLevelLoad;
						step = 5;
					} 
					break;
			case 5: timer = Time.timeSinceLevelLoad - czas;
					if(timer > upTime){
						czas = Time.timeSinceLevelLoad;
						// Returns to step 1, not 0, so the initial delay applies only once.
						step = 1;
					}
					break;
		}
		}
	}
}
