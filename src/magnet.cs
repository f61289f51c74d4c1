/*
 * When the object named Player enters the trigger, it starts the timed magnet effect and destroys
 * itself.
 */
using UnityEngine;

public class magnet : MonoBehaviour {
	public float czasTrwania  = 5;

	void OnTriggerEnter2D(Collider2D hit) {
         if (hit.gameObject.name == "Player")
		{
			GameObject.Find("_levelManager").SendMessage("startExtraMagnet" , czasTrwania);
			Destroy(this.gameObject);
		}


     }
}
