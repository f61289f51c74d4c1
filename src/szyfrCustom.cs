/*
 * A combination lock over eight check objects, which must activate in index order 0, 1, 2 and so
 * on. A wrong activation clears all checks and restarts at once. When step equals limit, the lock
 * goes to step 40. Step 40 activates whatON and deactivates WhatOFF every frame and is never left.
 */
using UnityEngine;

public class szyfrCustom : MonoBehaviour {
	
	public GameObject[] check;
	
	public GameObject whatON;
	public GameObject WhatOFF;
	
	byte step=0;
	/// <summary>
	/// The number of correct activations needed. For example, 3 means checks 0, 1 and 2 in order. 0
	/// solves the lock on the first frame, and 8 is reached after check[7].
	/// </summary>
	public byte limit;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Tested before the switch, so the frame after the step that reaches limit goes straight
		// to 40.
		if(limit==step){step=40;}
		switch(step)
		{
			// As in each case below, if a correct and a wrong check turn on in the same frame, the
			// correct one's assignment wins; the wrong one sends the lock to reset on the next
			// frame.
			case 0:
				if(check[1].activeSelf || check[2].activeSelf || check[3].activeSelf || 
				   check[4].activeSelf || check[5].activeSelf || check[6].activeSelf
				   || check[7].activeSelf){step=30;}
				if(check[0].activeSelf){step=1;}
			break;
			case 1:
				if(     check[2].activeSelf || check[3].activeSelf || 
				   check[4].activeSelf || check[5].activeSelf || check[6].activeSelf
				   || check[7].activeSelf){step=30;}
				if(check[1].activeSelf){step=2;}
			break;
			case 2:
				if(     																				check[3].activeSelf || 
				   check[4].activeSelf || check[5].activeSelf || check[6].activeSelf
				   || check[7].activeSelf){step=30;}
				if(check[2].activeSelf){step=3;}
				if(limit==1){step=40;}
			break;
			case 3:
				if(																   
				   check[4].activeSelf || check[5].activeSelf || check[6].activeSelf
				   || check[7].activeSelf){step=30;}
				if(check[3].activeSelf){step=4;}
			break;
			case 4:
				if(     																                		check[5].activeSelf || 
				 		check[6].activeSelf || check[7].activeSelf){step=30;}
				if(check[4].activeSelf){step=5;}
			break;
			case 5:
				if(     																								check[6].activeSelf
				   || check[7].activeSelf){step=30;}
				if(check[5].activeSelf){step=6;}
				break;
			case 6:
				if(     																												check[7].activeSelf){step=30;}
				if(check[6].activeSelf){step=7;}
				break;
			case 7:
				if(check[7].activeSelf){step=8;}
				break;
			case 30:
				// Clearing every check makes the player start the combination again from check[0].
				check[0].SetActive(false);
				check[1].SetActive(false);
				check[2].SetActive(false);
				check[3].SetActive(false);
				check[4].SetActive(false);
				check[5].SetActive(false);
				check[6].SetActive(false);
				check[7].SetActive(false);
				step=0;
				break;
			case 40:
				whatON.SetActive(true);
				WhatOFF.SetActive(false);
				break;
		}
	}
}
