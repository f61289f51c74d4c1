/*
 * Shows each grid object in turn for about one second with two-second gaps, then after the tenth
 * it activates check.
 */
using UnityEngine;

public class gridTrap : MonoBehaviour {
	public GameObject[] grid;
	public GameObject check;
	float czas;
	bool active;
	byte counter = 0;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// czas stays zero until the first frame stores the start time.
		if(czas==0)czas = Time.timeSinceLevelLoad;
		if(active){
			if(Time.timeSinceLevelLoad - czas>1){
				active = false;
				czas = Time.timeSinceLevelLoad;
				grid[counter].SetActive(false);
				counter++;
			}
		}
		else {
			if(Time.timeSinceLevelLoad - czas>2){
				if(counter==10)check.SetActive(true);
				else {
					active = true;
					czas = Time.timeSinceLevelLoad;
					grid[counter].SetActive(true);
						}}}
	}
}
