/*
 * Moves the coin to one of five x positions 120 apart at y -65, keeping its z, then destroys this
 * placer object on its first Update.
 */
using UnityEngine;

public class randomCoinLocation : MonoBehaviour {
	public GameObject coin;
	int numer;
	// Use this for initialization
	void Start () {
		// Random.Range with int bounds excludes the upper bound, so numer is 0 to 4, one value per
		// case.
		numer=Random.Range(0,5);
		switch(numer)
		{
		case 0:
			coin.transform.position = new Vector3(-305, -65f, coin.transform.position.z);
			break;
			
		case 1:
			coin.transform.position = new Vector3(-185, -65f, coin.transform.position.z);
			break;
			
		case 2:
			coin.transform.position = new Vector3(-65, -65f, coin.transform.position.z);
			break;
			
		case 3:
			coin.transform.position = new Vector3(55, -65f, coin.transform.position.z);
			break;
			
		case 4:
			coin.transform.position = new Vector3(175, -65f, coin.transform.position.z);
			break;
		}
	}
	
	// Update is called once per frame
	void Update () {
		Destroy(gameObject);
	}
}
