/*
 * Delays and then removes a block: once started, it plays "destruct" after startTime seconds,
 * drops its collider, and is destroyed half a second later.
 */
using UnityEngine;

public class chainBlock : MonoBehaviour {

	public float startTime;
	private float czas;
	private bool start;
	public bool selfActivate;

	private Animator anim;

	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator>();
		if (selfActivate) nastawCzas();
	}
	
	// Update is called once per frame
	void Update () {
		if (start) {
			if (Time.timeSinceLevelLoad - czas > startTime) {
				anim.SetBool("destruct",true);
				collider2D.enabled=false;
			}
			if (Time.timeSinceLevelLoad - czas > startTime+0.5f) Destroy (gameObject);
		}
	}

	/// <summary>
	/// Starts the timer; without selfActivate, nothing happens until this runs.
	/// </summary>
	void nastawCzas() {
		czas = Time.timeSinceLevelLoad;
		start = true;
	}
}
