/*
 * Moves child along the line from this object to target, with progress czas computed from level
 * time, speed and offset; modes are tested in order: oneWay, backAfterDelay, loop, goToBeginning.
 */
using UnityEngine;

public class childMove : MonoBehaviour {

	public GameObject target;
	public GameObject child;
	public float speed;
	public float offset;
	public bool oneWay;
	public bool loop;
	public bool goToBeginning;
	public bool backAfterDelay;
	public float backDelay;
	private bool startTime;
	private float czas;

	public bool speedRandom;
	public float speedRandom1;
	public float speedRandom2;

	public bool offsetRandom;
	public float offsetRandom1;
	public float offsetRandom2;

	private bool offsetUpdate;
	public bool offsetRenew;

	void Start () {
		if (speedRandom) speed = Random.Range(speedRandom1,speedRandom2);
		if (offsetRandom) offset = Random.Range(offsetRandom1,offsetRandom2);
		child.transform.position = new Vector3(transform.position.x,transform.position.y,child.transform.position.z);
		// Speed becomes progress per second: 50 gives 0.5, so one leg takes 2 s.
		speed = speed / 100;
		if (goToBeginning) {
			// The child is pre-placed where the motion will be at 0.25 s of level time.
			czas = (0.25f - StaticScript.levelStartDelay) * speed - offset;
			child.transform.position = new Vector3(Mathf.Lerp(transform.position.x,target.transform.position.x,czas),Mathf.Lerp(transform.position.y,target.transform.position.y,czas),child.transform.position.z);
		}
	}
	
	void FixedUpdate () {
		if (!offsetUpdate && offsetRenew) {
			// With offsetRenew, offset becomes seconds added to the time of the first FixedUpdate.
			offset+=Time.timeSinceLevelLoad;
			offsetUpdate=true;
		}

		if (!StaticScript.kurtynaActive && child != null) {

			if(offsetRenew)czas = (Time.timeSinceLevelLoad - StaticScript.levelStartDelay - offset) * speed;
			else czas = (Time.timeSinceLevelLoad - StaticScript.levelStartDelay) * speed - offset;
			
			if (czas >= 0) {
				if (oneWay) {
					// Mathf.Lerp clamps at 1, so the child stops at target before the component
					// disables itself.
					child.transform.position = new Vector2(Mathf.Lerp(transform.position.x,target.transform.position.x,czas),Mathf.Lerp(transform.position.y,target.transform.position.y,czas));
					if (czas > 1) GetComponent<childMove>().enabled=false;
				} else if (backAfterDelay) {
					// The child goes forward over 0–1, holds until czas reaches backDelay, then
					// returns over the following unit.
					if (czas <=1) child.transform.position = new Vector2(Mathf.Lerp(transform.position.x,target.transform.position.x,czas),Mathf.Lerp(transform.position.y,target.transform.position.y,czas));
					else if (czas >= backDelay) child.transform.position = new Vector2(Mathf.Lerp(target.transform.position.x,transform.position.x,czas-backDelay),Mathf.Lerp(target.transform.position.y,transform.position.y,czas-backDelay));
				} else if (loop) {
					// At czas 1.5, PingPong gives 0.5, halfway back; the goToBeginning branch
					// would restart at 0.5.
					czas = Mathf.PingPong(czas,1f) ;
					child.transform.position = new Vector3(Mathf.Lerp(transform.position.x,target.transform.position.x,czas),Mathf.Lerp(transform.position.y,target.transform.position.y,czas),child.transform.position.z);
				} else if (goToBeginning) {
					czas = czas % 1;
					child.transform.position = new Vector3(Mathf.Lerp(transform.position.x,target.transform.position.x,czas),Mathf.Lerp(transform.position.y,target.transform.position.y,czas),child.transform.position.z);
				}
			}
		}
	}
}
