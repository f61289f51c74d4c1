/*
 * On start, puts blockG and blockS at x -438 and -190, at y 0, in either order with equal chance.
 */
using UnityEngine;

public class randomBlockPosition : MonoBehaviour {
	public GameObject blockG, blockS;
	void Start () {
		if(Random.value>0.5f){
			blockG.transform.position = new Vector2(-438, 0);
			blockS.transform.position = new Vector2(-190, 0);
		}else{
			blockG.transform.position = new Vector2(-190, 0);
			blockS.transform.position = new Vector2(-438, 0);
		}
	}
}
