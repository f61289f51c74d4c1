using UnityEngine;

public class sawRotation : MonoBehaviour {
	
	public float speed = 0;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Turns speed degrees about z per frame, not per second. Frozen while timeScale is 0.2 or
		// below.
		if(Time.timeScale>0.2f)
		{this.transform.Rotate(new Vector3 (0,0,0.1f), speed);}
	}
}
