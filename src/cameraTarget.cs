using UnityEngine;

public class cameraTarget : MonoBehaviour {
	public GameObject player;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// The vertical offset is a quarter of the player's vertical speed, e.g. a fall at 8 gives
		// -2.
		transform.localPosition = new Vector2(transform.localPosition.x,player.rigidbody2D.velocity.y/4);
	}
}
