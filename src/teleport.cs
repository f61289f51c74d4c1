/*
 * When the Player enters its trigger, sends the chosen target's position to the main camera and
 * adds one to the teleport count in PlayerPrefs.
 */
using UnityEngine;

public class teleport : MonoBehaviour {

	public GameObject[] target;
	public byte actualTarget;

	void zmianaTargetu()
	{
		if(actualTarget == 0) actualTarget = 1;
		else actualTarget = 0;
	}

	void zmianaTargetuCustom(byte nr)
	{
		actualTarget = nr;
	}

	void OnTriggerEnter2D(Collider2D hit)
	{
		if(hit.gameObject.name == "Player")
		{
			Camera.main.gameObject.SendMessage("teleportCamera", target[actualTarget].transform.position);
			PlayerPrefs.SetInt("teleportations", PlayerPrefs.GetInt("teleportations") + 1);
		}
	}
}
