/*
 * Acts as a pressure plate: when the Player enters the trigger it clicks, sinks and, if not
 * already on, runs turnSomethingOn for its type; timeLimit seconds after the latest entry it rises
 * and runs turnSomethingOff. pushed hands the trigger event to Update, stan marks the on state,
 * and czas holds the time of the latest entry.
 */
using UnityEngine;

public class button : MonoBehaviour
{
	/* Jak coś zrobic z guzikiem to wpisac w type poniżej i dodać odpowiedni case w switchu w skrytpie guzika w
	 * funkcji turnSomethingOn()
	 */

	public GameObject[] sterowanyObiekt;
	public bool onCzyOff;
	private bool pushed;
	private bool pushedSound;
	private float czas;
	private bool stan;
	public byte type;
	public string nazwaObiektu;
	public byte customTeleportTarget1;
	public byte customTeleportTarget2;
	public float timeLimit = 2;
	
	void Start ()
	{

	}
	
	void Update ()
	{
		if(pushed)
		{
			transform.localPosition = new Vector3(0, 0.05f, 0);
			if (!stan)
			{
				stan = true;
				turnSomethingOn();
			}			
			pushed = false;
		}

		if(Time.time - czas > timeLimit && stan)
		{
			transform.localPosition = new Vector3(0, 0.45f, 0);
			turnSomethingOff();
			stan = false;
		}
		// Types 30, 31 and 35 re-arm as soon as the first controlled object is back in its
		// pre-press state, without waiting for timeLimit or calling turnSomethingOff.
		if (this.type == 30 && this.sterowanyObiekt[0].activeSelf) {
			this.transform.localPosition = new Vector3(0, 0.45f, 0);
			stan = false;
		}
		if (this.type == 31 && !this.sterowanyObiekt[0].activeSelf) {
			this.transform.localPosition = new Vector3(0, 0.45f, 0);
			stan = false;
		}
		if (this.type == 35 && this.sterowanyObiekt[0].activeSelf) {
			this.transform.localPosition = new Vector3(0, 0.45f, 0);
			stan = false;
		}
	}
	
	void turnSomethingOn()
	{
		switch(type)
		{
			// Sends nastawCzas to every chainBlock-tagged object whose name equals nazwaObiektu,
			// so several blocks can share one name.
			case 1: GameObject[] blocks = GameObject.FindGameObjectsWithTag("chainBlock");
				foreach(GameObject block in blocks)
				{
					if(block.name == nazwaObiektu)
						block.SendMessage("nastawCzas");
				}
				break;
			case 2: sterowanyObiekt[0].SendMessage("zmianaTargetu");
				break;
			case 22: sterowanyObiekt[0].SendMessage("zmianaTargetuCustom", customTeleportTarget1);
				break;
			// Types 3 and 33 flip each object's active state; only 33 flips them back in
			// turnSomethingOff, so type 3 toggles once per press.
			case 3:
			case 33:foreach(GameObject ob in sterowanyObiekt)
				{
					if(!ob.activeSelf)
						ob.SetActive(true);
					else if(ob.activeSelf)
						ob.SetActive(false);
				}
				break;
			case 30: foreach(GameObject ob in sterowanyObiekt) {
					ob.SetActive(false);
				}
				break;
			case 35: foreach(GameObject ob in sterowanyObiekt) {
					ob.SetActive(false);
				}
				break;
			case 31: foreach(GameObject ob in sterowanyObiekt) {
					ob.SetActive(true);
				}
				break;
			// Type 4 sets every object to onCzyOff while on and to its opposite when released.
			case 4: foreach(GameObject ob in sterowanyObiekt)
				{
					if(onCzyOff)
						ob.SetActive(true);
					else if (!onCzyOff)
						ob.SetActive(false);
				}
				break;
			case 5: sterowanyObiekt[0].SendMessage("zmianaKierunku");
				break;
			case 6: foreach(GameObject ob in sterowanyObiekt)
				{
					// Negating speed reverses each childRotate; there is no off case, so it stays
					// reversed.
					ob.GetComponent<childRotate>().speed *= -1;
				}
				break;
		}
	}
	void turnSomethingOff()
	{
		switch(type)
		{
			// Types 2 and 5 resend their message on release only when onCzyOff is set.
			case 2: if(onCzyOff) sterowanyObiekt[0].SendMessage("zmianaTargetu");
				break;
			case 22: sterowanyObiekt[0].SendMessage("zmianaTargetuCustom", customTeleportTarget2);
				break;
			case 35: foreach(GameObject ob in sterowanyObiekt) {
					ob.SetActive(true);
				}
				break;
			case 33:foreach(GameObject ob in sterowanyObiekt)
				{
					if(!ob.activeSelf)
						ob.SetActive(true);
					else if(ob.activeSelf)
						ob.SetActive(false);
				}
				break;
			case 4: foreach(GameObject ob in sterowanyObiekt)
				{
					if(onCzyOff)
						ob.SetActive(false);
					else if (!onCzyOff)
						ob.SetActive(true);
				}
				break;
			case 5: if(onCzyOff)sterowanyObiekt[0].SendMessage("zmianaKierunku");
				break;
		}
	}
	
	void OnTriggerEnter2D(Collider2D hit)
	{
		if(hit.gameObject.name == "Player")
		{
			// pushedSound stops the click repeating until any collider leaves; czas is stamped on
			// every Player entry, restarting the countdown.
			if(!pushedSound)
			{
				mySound.playClip(mySound.menuClick, transform, StaticScript.soundVol, 1, false, "audioClip");
				pushedSound = true;
				pushed = true;
			}
			czas = Time.time;
		}
	}
	void OnTriggerExit2D(Collider2D hit)
	{
		pushedSound = false;
	}
}
