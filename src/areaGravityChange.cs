/*
 * While the Player stays in this trigger, applies the effect picked by type: a random push
 * rerolled in Update and reused across physics steps, a fresh random push each step, a
 * speed-scaled camera sway, a camera spin that follows the player, or an upward launch when the
 * player is nearly still.
 */
using UnityEngine;

public class areaGravityChange : MonoBehaviour {
	
	public byte type = 0;
	public int randomRange = 500;
	public int luck = 7;
	
	private Vector2 direction = new Vector2();
	private float rotationAngle = 2;
	private float refrotation;
	
	void Start () {
	
	}
	
	void Update () {
		// Integer Random.Range excludes 10, so it yields 1..9; with luck 7 the rolls 7, 8 and 9
		// reroll, about a third of frames.
		if(type == 1 && Random.Range(1, 10) >= luck) {
			direction = new Vector2(Random.Range(-randomRange * 0.7f, randomRange * 0.7f), Random.Range(-randomRange, randomRange));
		}
	}
	void OnTriggerStay2D(Collider2D hit){
		if(hit.name == "Player") {
			switch(type) {
			case 1: hit.rigidbody2D.AddForce(direction); break;
			// Range(1, luck) yields 1..luck-1 and only the top value passes: with luck 7, a 1-in-6
			// chance per step.
			case 2: if(Random.Range(1, luck) >= luck -1) 
					hit.rigidbody2D.AddForce(new Vector2(Random.Range(-randomRange * 0.6f, randomRange * 0.6f), Random.Range(-randomRange, randomRange))); 
				break;
			case 3: 
				rotationAngle = Mathf.SmoothDamp(rotationAngle, Random.Range(-20,20), ref refrotation, 0.2f);
				
				Camera.main.transform.RotateAround(transform.position, new Vector3(0, 0, 1), hit.rigidbody2D.velocity.sqrMagnitude /2000 * rotationAngle); 
				break;
			case 4: 
				if(hit.transform.localScale.x > 0) Camera.main.transform.RotateAround(transform.position, new Vector3(0, 0, 1), -3);
				else Camera.main.transform.RotateAround(transform.position, new Vector3(0, 0, 1), 3);
				Camera.main.transform.position = new Vector3(hit.transform.position.x, hit.transform.position.y, -10);
				break;
			case 5:
				if(hit.rigidbody2D.velocity.x < 5 && hit.rigidbody2D.velocity.x > -5 && 
						hit.rigidbody2D.velocity.y < 10 && hit.rigidbody2D.velocity.y > -10)
				hit.rigidbody2D.AddForce(new Vector3(Random.Range(-10000, 10000), 100000, 0));
				break;
			default:
				break;
			}
		}
	}
}
