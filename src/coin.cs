/*
 * A collectible coin that at start removes itself if its silver slot is already recorded for this
 * level, can copy another transform's position each frame, and on player contact notifies
 * _levelManager by SendMessage and destroys itself.
 */
using UnityEngine;

public class coin : MonoBehaviour {
	
	public bool StickIt;
	public Transform StickTarget;
	
	// Use this for initialization
	void Start () {
		string levelName =Application.loadedLevelName;
		// The last three characters of the scene name must be digits: a name ending in "312" gives
		// world 3 and level 12, and int.Parse accepts the leading space.
		int world = int.Parse (" "+levelName[levelName.Length-3]);
		int levelNumber = int.Parse (" "+levelName[levelName.Length-2]+levelName[levelName.Length-1]);
		// A world digit of 0 is mapped to 10, so "005" gives world 10, level 5.
		if (world == 0) world = 10;
		int levelCode = StaticScript.getLevelCode(world,levelNumber);
		
		// The coin is removed when the value stored at levelCode+1 or +2 equals a number computed
		// from world and level.
		if (name == "_coinSilver1" && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(""+(levelCode+1)) == world*123+levelNumber*34+45) Destroy (gameObject);
		if (name == "_coinSilver2" && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(""+(levelCode+2)) == world*123+levelNumber*34+90) Destroy (gameObject);
	}

	// Update is called once per frame
	void Update () {
		if (StickIt) transform.position = new Vector3(StickTarget.transform.position.x    ,StickTarget.transform.position.y,transform.position.z);
	}
	
	void OnTriggerEnter2D(Collider2D hit) {
		// The same message is sent whether the player touches a trigger collider or a solid one.
		if (hit.gameObject.name == "Player") {
			if (gameObject.name == "_coinSilver1") GameObject.Find("_levelManager").SendMessage("coinSilverMsg1");
			if (gameObject.name == "_coinSilver2") GameObject.Find("_levelManager").SendMessage("coinSilverMsg2");
			else if (gameObject.tag == "coinGold") GameObject.Find("_levelManager").SendMessage("coinGoldMsg");
			Destroy (gameObject);
		}
	}
	
	void OnCollisionEnter2D(Collision2D hit) {		
		if (hit.gameObject.name == "Player") {
			if (gameObject.name == "_coinSilver1") GameObject.Find("_levelManager").SendMessage("coinSilverMsg1");
			if (gameObject.name == "_coinSilver2") GameObject.Find("_levelManager").SendMessage("coinSilverMsg2");
			else if (gameObject.tag == "coinGold") GameObject.Find("_levelManager").SendMessage("coinGoldMsg");
			Destroy (gameObject);
		}
	}
}
