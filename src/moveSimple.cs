/*
 * Each physics step, while runBoy is set, it accelerates the Rigidbody2D rightwards; otherwise it
 * damps the horizontal speed to zero, passing the state and the speed to the Animator.
 */
using UnityEngine;

public class moveSimple : MonoBehaviour {

	public bool runBoy;
	public float maxVelocity = 30;
	public float acceleration = 3f;
	private float refVelocity;
	private Animator anim;

	void Start () {
		anim = GetComponent<Animator>();
	}

	void FixedUpdate () {
		if(runBoy)
		{
			anim.SetBool("moveKey", true);
			// Checked before adding, so speed can overshoot: at 28 it becomes 31.
			if(rigidbody2D.velocity.x < maxVelocity)
			{
				rigidbody2D.velocity += new Vector2(acceleration,0);
			}
		}
		else
		{
			anim.SetBool("moveKey", false);
			rigidbody2D.velocity = new Vector2(Mathf.SmoothDamp(rigidbody2D.velocity.x,0,ref refVelocity,0.03f),rigidbody2D.velocity.y);
		}
		anim.SetFloat ("speed", Mathf.Abs (rigidbody2D.velocity.x));
	}
}
