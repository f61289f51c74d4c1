/*
 * Spins this object about its z axis at speed degrees per second, optionally with a randomised
 * base speed or a direction and speed that change over time.
 */
using UnityEngine;

public class childRotate : MonoBehaviour {

	public float speed;
	public float randomOffset;
	public bool randomDirection;
	private float newSpeed;

	// Use this for initialization
	void Start () {
		if (randomOffset > 0) speed = Random.Range(speed-randomOffset,speed+randomOffset);
		newSpeed=speed;
	}
	
	// Update is called once per frame
	void Update () {
		if (!StaticScript.kurtynaActive) {
			if (!randomDirection) transform.RotateAround(transform.position, new Vector3(0f,0f,1f), speed * Time.deltaTime);
			else {
				// During the first 0.05 s of each second, it re-picks a speed between half and
				// full and flips the sign with a 50% chance, possibly over several frames.
				if (Time.time%1<0.05f) {
					newSpeed=Random.Range(speed*0.5f,speed);
					if (Random.value>0.5f) newSpeed*=-1;
				}
				transform.RotateAround(transform.position, new Vector3(0f,0f,1f), newSpeed * Time.deltaTime);
			}
		}
	}
}
