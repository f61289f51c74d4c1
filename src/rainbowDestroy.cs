using UnityEngine;

public class rainbowDestroy : MonoBehaviour {
	float czas = 0f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(czas == 0){
			if(transform.position.z==1)
				czas = Time.time + 3f;
		}
		if(czas != 0 && Time.time - czas > 0){
			Destroy(this.gameObject);
		}
	}
}
