using UnityEngine;

public class particleSortingLayer : MonoBehaviour {
	
	public string layerName = "particleFront";
	public int layerID;
	
	public float destroyTime;
	float timer;
	
	// Use this for initialization
	void Start () {
		if (destroyTime !=0){
			timer = Time.time;
		}
		particleSystem.renderer.sortingLayerName = layerName;
		particleSystem.renderer.sortingOrder = layerID;
	}
	
	// Update is called once per frame
	void Update () {
		// Zero or negative destroyTime keeps the object forever; otherwise it is destroyed
		// destroyTime seconds after Start.
		if (destroyTime > 0f && Time.time - timer > destroyTime){
			Destroy(gameObject);
		}
	
	}
	
	


}
