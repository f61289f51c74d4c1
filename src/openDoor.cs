/*
 * Plays the door sound at this object, sends keyMsg with false to _levelManager, and swaps the
 * closed door object for the opened one.
 */
using UnityEngine;

public class openDoor : MonoBehaviour {
	public string keyMsg;
	public GameObject doorOpened;
	public GameObject doorClosed;

	//---------------------------
	void openTheDoor() {
		mySound.playClip(mySound.doorOpen, transform, StaticScript.soundVol);
		GameObject.Find("_levelManager").SendMessage(keyMsg, false);
		doorClosed.SetActive(false);
		doorOpened.SetActive(true);
	}
	
}
