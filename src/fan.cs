/*
 * Pushes rigidbodies inside the trigger in one of six directions picked by fanType, more weakly
 * the farther they are from the parent.
 */
using UnityEngine;

public class fan : MonoBehaviour {
	public byte fanType = 2;
	public float fanForce = 300f;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnTriggerStay2D(Collider2D col){
		Vector2 offset = col.transform.position - transform.parent.position;
		// The force falls off linearly with distance from the parent: with localScale.y 10, an
		// object 2 units away gets full force and one 7 units away gets half.
		float scale = 1 - (offset.magnitude - 2) / transform.localScale.y;
		switch(fanType){
		case(0):
		col.attachedRigidbody.AddForce(new Vector2(-fanForce*scale,0));break;
		case(1):
		col.attachedRigidbody.AddForce(new Vector2(-fanForce*0.7f*scale,fanForce*0.7f*scale));break;
		case(2):
		col.attachedRigidbody.AddForce(new Vector2(0,fanForce*scale));break;
		case(3):
		col.attachedRigidbody.AddForce(new Vector2(fanForce*0.7f*scale,fanForce*0.7f*scale));break;
		case(4):
		col.attachedRigidbody.AddForce(new Vector2(fanForce*scale,0));break;
		case(5):
		col.attachedRigidbody.AddForce(new Vector2(0,-fanForce*scale));break;
						}
	}
}
