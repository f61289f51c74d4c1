/*
 * Plays a fixed trap sequence once per level: after a 2 s wait, blockH1, then blockL1 with
 * blockL2, then blockH1 with blockH2 slam in between hard-coded local positions, each slam
 * followed by a camera shake and a slow retreat, and at the end check is activated. step is the
 * phase index and czas the time the current phase started; each phase resets czas before
 * advancing, so every phase timer starts from zero.
 */
using UnityEngine;

public class blocksTrap : MonoBehaviour {
	
	public GameObject blockH1;
	public GameObject blockH2;
	public GameObject blockL1;
	public GameObject blockL2;
	public GameObject check;
	
	private byte step = 0;
	private float czas;
	private float timer;
	private Vector3 cameraPosition;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		switch(step){
			// The start time is stamped on the first frame, so the 2 s wait counts from when this
			// script first updates.
			case 0: czas = Time.timeSinceLevelLoad;
					step = 1;
					break;
			case 1: if(Time.timeSinceLevelLoad - czas > 2) {
						czas = Time.timeSinceLevelLoad;
						step = 2;
					}
					break;
			// Fast moves scale elapsed time by 5, so timer hits 1 after 0.2 s; Mathf.Lerp clamps t
			// to 0..1, so the frame that ends the move places the block exactly on its end point.
			case 2: timer = (Time.timeSinceLevelLoad - czas) * 5; // 5x speed of movement, time to lerp
					blockH1.transform.localPosition = new Vector3(Mathf.Lerp(130, -17.4161f, timer), -1.198395f, blockH1.transform.position.z);
					if(timer > 1){
						czas = Time.timeSinceLevelLoad;
						step = 3;
						// This camera position is the base the following shake offsets from, so
						// the shake jitters around where the camera was at impact.
						cameraPosition = Camera.main.transform.position;
					} 
					break;
			case 3: timer = Time.timeSinceLevelLoad - czas;	// helper
					if(timer < 0.2f) {
						// The integer Random.Range overload gives whole-unit offsets 0..4 on x and
						// y, only in the first 0.2 s; the phase then holds until 1 s has passed
						// before the retreat.
						Camera.main.transform.position = new Vector3(cameraPosition.x + Random.Range(0, 5), cameraPosition.y + Random.Range(0, 5), 
						cameraPosition.z);	
					}
					if(timer > 1){
						czas = Time.timeSinceLevelLoad;
						step = 4;
					}
					break;
			// Slow retreats scale time by 0.3, so they take about 3.33 s (1/0.3), then a 0.1 s
			// pause leads into the next slam.
			case 4: timer = (Time.timeSinceLevelLoad - czas) * 0.3f;
					blockH1.transform.localPosition = new Vector3(Mathf.Lerp(-17.4161f, 130, timer), -1.198395f, blockH1.transform.position.z);
					if(timer > 1){
						czas = Time.timeSinceLevelLoad;
						step = 5;
						cameraPosition = Camera.main.transform.position;
					} 
					break;
			case 5: timer = Time.timeSinceLevelLoad - czas;
					if(timer > 0.1){
						czas = Time.timeSinceLevelLoad;
						step = 6;
					}
					break;
			case 6: timer = (Time.timeSinceLevelLoad - czas) * 5; // 5x speed of movement, time to lerp
					blockH1.transform.localPosition = new Vector3(Mathf.Lerp(-220, -71.1f, timer), -1.198395f, blockH1.transform.position.z);
					if(timer > 1){
						czas = Time.timeSinceLevelLoad;
						step = 7;
						cameraPosition = Camera.main.transform.position;
					} 
					break;
			case 7: timer = Time.timeSinceLevelLoad - czas;	// helper
					if(timer < 0.2f) {
						Camera.main.transform.position = new Vector3(cameraPosition.x + Random.Range(0, 5), cameraPosition.y + Random.Range(0, 5), 
						cameraPosition.z);	
					}
					if(timer > 1){
						czas = Time.timeSinceLevelLoad;
						step = 8;
					}
					break;
			case 8: timer = (Time.timeSinceLevelLoad - czas) * 0.3f;
					blockH1.transform.localPosition = new Vector3(Mathf.Lerp(-71.1f, -220, timer), -1.198395f, blockH1.transform.position.z);
					if(timer > 1){
						czas = Time.timeSinceLevelLoad;
						step = 9;
						cameraPosition = Camera.main.transform.position;
					} 
					break;
			case 9: timer = Time.timeSinceLevelLoad - czas;
					if(timer > 0.1){
						czas = Time.timeSinceLevelLoad;
						step = 10;
					}
					break;
			case 10: timer = (Time.timeSinceLevelLoad - czas) * 5; // 5x speed of movement, time to lerp
					// blockL1 and blockL2 share one timer, so they move toward each other in step
					// and arrive together.
					blockL1.transform.localPosition = new Vector3(Mathf.Lerp(-193.3936f, -67.84097f, timer), 6.23f, blockH1.transform.position.z);
					blockL2.transform.localPosition = new Vector3(Mathf.Lerp(142.7993f, 17.02586f, timer), 6.23f, blockH1.transform.position.z);
					if(timer > 1){
						czas = Time.timeSinceLevelLoad;
						step = 11;
						cameraPosition = Camera.main.transform.position;
					} 
					break;
			case 11: timer = Time.timeSinceLevelLoad - czas;	// helper
					if(timer < 0.2f) {
						Camera.main.transform.position = new Vector3(cameraPosition.x + Random.Range(0, 5), cameraPosition.y + Random.Range(0, 5), 
						cameraPosition.z);	
					}
					if(timer > 1){
						czas = Time.timeSinceLevelLoad;
						step = 12;
					}
					break;
			case 12: timer = (Time.timeSinceLevelLoad - czas) * 0.3f;
					blockL1.transform.localPosition = new Vector3(Mathf.Lerp(-67.84097f, -193.3936f, timer), 6.23f, blockH1.transform.position.z);
					blockL2.transform.localPosition = new Vector3(Mathf.Lerp(17.02586f, 142.7993f, timer), 6.23f, blockH1.transform.position.z);
					if(timer > 1){
						czas = Time.timeSinceLevelLoad;
						step = 13;
					}
					break;
			case 13: timer = Time.timeSinceLevelLoad - czas;
					if(timer > 0.1){
						czas = Time.timeSinceLevelLoad;
						step = 14;
					}
					break;
			case 14: timer = (Time.timeSinceLevelLoad - czas) * 5; // 5x speed of movement, time to lerp
					// The last slam moves blockH1 and blockH2 vertically at a fixed x.
					blockH1.transform.localPosition = new Vector3(-71.15f, Mathf.Lerp(-168.9819f, -43.88635f, timer), blockH1.transform.position.z);
					blockH2.transform.localPosition = new Vector3(-71.15f, Mathf.Lerp(166.2487f, 41.04984f, timer), blockH1.transform.position.z);
					if(timer > 1){
						czas = Time.timeSinceLevelLoad;
						step = 15;
						cameraPosition = Camera.main.transform.position;
					} 
					break;
			case 15: timer = Time.timeSinceLevelLoad - czas;	// helper
					if(timer < 0.2f) {
						Camera.main.transform.position = new Vector3(cameraPosition.x + Random.Range(0, 5), cameraPosition.y + Random.Range(0, 5), 
						cameraPosition.z);	
					}
					if(timer > 1){
						czas = Time.timeSinceLevelLoad;
						step = 16;
					}
					break;
			case 16: timer = (Time.timeSinceLevelLoad - czas) * 0.3f;
					blockH1.transform.localPosition = new Vector3(-71.15f, Mathf.Lerp(-43.88635f, -168.9819f, timer), blockH1.transform.position.z);
					blockH2.transform.localPosition = new Vector3(-71.15f, Mathf.Lerp(41.04984f, 166.2487f, timer), blockH1.transform.position.z);
					// Step 16 never advances, so this phase runs every frame for the rest of the
					// level: the Lerp stays clamped at the retreat positions, and once timer
					// passes 0.25 (about 0.83 s in) check is set active on each frame.
					if(timer > 0.25){
						check.SetActive(true);
					}
					break;
		}
	}
}
