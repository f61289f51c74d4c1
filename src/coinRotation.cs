using UnityEngine;

public class coinRotation : MonoBehaviour {

	private float speed;
	private float scale;
	// Use this for initialization
	void Start () {
		scale = Random.value/4+0.5f;
		// The integer overload of Random.Range gives 7 to 14.
		speed = Random.Range(7,15);
		if (Random.value > 0.5f) speed *= -1;
	}
	
	// Update is called once per frame
	void Update () {
		// Dividing by the parent's x scale keeps the coin's visible size between 0.5 and 0.75.
		transform.localScale = new Vector3(scale/transform.parent.localScale.x,scale/transform.parent.localScale.x,0f);
		transform.Rotate(new Vector3(0f,0f,0.1f),speed);
	}
}
