/*
 * Decides whether a saw survives trigger contacts. A bouncy saw counts contacts with objects not
 * tagged "killer" and stops being bouncy once the count exceeds a random 0, 1 or 2. A saw that is
 * not bouncy is replaced by the sawDemolition effect on its next contact, unless that contact is
 * on layer 8 or named "fanForce".
 */
using UnityEngine;

public class sawRigidbody : MonoBehaviour {
	
	public GameObject sawDemolition;
	public bool bouncy=false;
	byte bounceCount;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter2D(Collider2D hit)
	{
		
		if(bouncy)
		{
			if(hit.tag!="killer"){bounceCount++;}
			// Random.Range with ints excludes the upper bound, so the threshold is redrawn as 0, 1
			// or 2 on every contact.
			if(bounceCount>Random.Range(0,3)){bouncy=false;}
		}
		else if(hit.gameObject.layer!=8 && hit.gameObject.name!="fanForce")
		{
			// The contact that ends bounciness does not destroy the saw; the next qualifying
			// contact does.
			Instantiate(sawDemolition, this.transform.position,this.transform.rotation);
			Destroy (this.gameObject);
		}
		
	}
}
