/*
 * Each frame, counts how many objects in checks are active. When all are, it turns sterowanyObiekt
 * off and mirror on, or, if wlanczanie is set, turns sterowanyObiekt on. Otherwise it restores the
 * opposite state, unless Permanent is set, which keeps the first switch.
 */
using UnityEngine;

public class buttonsMultiOffOn : MonoBehaviour {
	public GameObject[] checks;
	public GameObject sterowanyObiekt;
	public GameObject mirror;
	public bool wlanczanie;
	public bool Permanent;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (!wlanczanie)
		{
			byte obActiveCounter = 0;
			foreach (GameObject ob in checks){ if (ob.activeSelf) {obActiveCounter ++;} }
			// An empty checks array counts as all active.
			if (obActiveCounter == checks.Length) {
				sterowanyObiekt.SetActive (false);
				if (mirror != null){ mirror.SetActive (true); }
			}
			else { 
				if (!Permanent) {
					sterowanyObiekt.SetActive (true);
					if (mirror != null){ mirror.SetActive (false); }
				}
			}
		}
		else
		{
			byte obActiveCounter = 0;
			foreach (GameObject ob in checks){ if (ob.activeSelf) {obActiveCounter ++;} }
			if (obActiveCounter == checks.Length) {
					sterowanyObiekt.SetActive (true);
			}
			else { 
				if (!Permanent) {
					sterowanyObiekt.SetActive (false);
				}
			}
		}
	}
	}
