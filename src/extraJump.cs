/*
 * Destroys this object when Player enters its trigger, unless permanent is set.
 */
using UnityEngine;

public class extraJump : MonoBehaviour {
	public bool permanent;
	// Use this for initialization
	void Start () {
	
	}
	void OnTriggerEnter2D(Collider2D hit) {
		if(hit.name == "Player"){
			if(!permanent)
				Destroy(gameObject);
		}
	}
}
