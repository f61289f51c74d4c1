using UnityEngine;

public class keyOnCheatDestroy : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Removes this object at load when the stored flag is true.
		if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetBool ("fap" + "ch" + "ch" + "ea" + "t"))
		{
			Destroy(this.gameObject);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
