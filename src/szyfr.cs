/*
 * A combination lock over eight check objects. They must become active in the order 0, 7, 3, 5, 6,
 * 1, 4. An out-of-order activation sends the lock to step 30, which makes this body fall, clears
 * every check and restarts once it falls fast enough. After check[4] the lock reaches step 7,
 * which has no case, so it stays solved.
 */
using UnityEngine;

public class szyfr : MonoBehaviour {
	
	public GameObject[] check;
	byte step=0;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		switch(step)
		{
			case 0:
				// If check[0] turns on in the same frame as a wrong one, the later assignment wins
				// and the lock goes to step 1. The wrong check then triggers step 30 on the next
				// frame, unless it is check[7].
				if(check[1].activeSelf || check[2].activeSelf || check[3].activeSelf || 
				   check[4].activeSelf || check[5].activeSelf || check[6].activeSelf
				   || check[7].activeSelf){step=30;}
				if(check[0].activeSelf){step=1;}
			break;
			case 1:
				if(check[1].activeSelf || check[2].activeSelf || check[3].activeSelf || 
				   check[4].activeSelf || check[5].activeSelf || check[6].activeSelf){step=30;}
				if(check[7].activeSelf){step=2;}
			break;
			case 2:
				// Checks already matched (0 and 7) stay active, so each step tests only those
				// still pending.
				if(check[1].activeSelf || check[2].activeSelf ||
				   check[4].activeSelf || check[5].activeSelf || check[6].activeSelf){step=30;}
				if(check[3].activeSelf){step=3;}
			break;
			case 3:
				if(check[1].activeSelf || check[2].activeSelf ||
				   check[4].activeSelf || check[6].activeSelf){step=30;}
				if(check[5].activeSelf){step=4;}
			break;
			case 4:
				if(check[1].activeSelf || check[2].activeSelf ||
				   check[4].activeSelf){step=30;}
				if(check[6].activeSelf){step=5;}
			break;
			case 5:
				if(check[2].activeSelf ||
				   check[4].activeSelf){step=30;}
				if(check[1].activeSelf){step=6;}
				break;
			case 6:
				if(check[2].activeSelf){step=30;}
				if(check[4].activeSelf){step=7;}
				break;
			case 30:
				// Turns on gravity for this object while it resets.
				this.rigidbody2D.gravityScale=4.85f;
				check[0].SetActive(false);
				check[1].SetActive(false);
				check[2].SetActive(false);
				check[3].SetActive(false);
				check[4].SetActive(false);
				check[5].SetActive(false);
				check[6].SetActive(false);
				check[7].SetActive(false);
				// Once the fall is faster than 70 units per second downward, the collider is
				// enabled again and the sequence restarts. Gravity is not switched back off.
				if(this.rigidbody2D.velocity.y<-70){this.GetComponent<BoxCollider2D>().enabled=true;step=0;}
				break;
		}
	}
}
