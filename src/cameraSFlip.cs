/*
 * Rotates the main camera while the player stays inside this trigger: type 1 turns it in jumps on
 * a timer, and type 2 sets a sine-wave tilt.
 */
using UnityEngine;

public class cameraSFlip : MonoBehaviour
{
	public byte type;
	public float rotateAngle;
	public float interwal;
	private byte step = 0;
	private float czas;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerStay2D(Collider2D hit) {
		if (hit.name == "Player") {
			if (type == 1) {
				// The steps alternate: wait interwal, rotate by rotateAngle times 1, 2 or 3 (the
				// int Range excludes 4), then wait again, so turns come every 2×interwal seconds.
				switch (step)
				{
				case 0:
					czas = Time.time;
					step = 1;
					break;
				case 1:
					if (Time.time - czas >= interwal) {
						Camera.main.transform.RotateAround(Camera.main.transform.position, new Vector3(0f,0f,1f), rotateAngle*Random.Range(1,4));
						step = 2;
						czas = Time.time;
					}
					break;
				case 2:
					if (Time.time - czas >= interwal) {
						step = 1;
						czas = Time.time;
					}
					break;
				}
			}
			else if (type == 2) {
				print (Mathf.Sin(Time.time));
				// The angle is set outright, not added to, so it swings between ±rotateAngle.
				Camera.main.transform.eulerAngles = new Vector3(0f,0f,rotateAngle*Mathf.Sin (Time.time*interwal));
			}
		}
	}
}
