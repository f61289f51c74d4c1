/*
 * Fires saws in a fixed direction every frequency seconds, after a start offset. On each shot it
 * also pulls the visible saw model down and lets it rise back. Direction codes, speed and gravity
 * are set per instance. Firing pauses while kurtynaActive is set.
 */
using UnityEngine;

public class sawGun : MonoBehaviour {
	
	public GameObject sawRigidbodyObj;
	public GameObject sawObj;
	public float sawGravity;
	
	public float frequency = 1.0f;
	bool shoot = false;
	public byte RightDownLeftUp=0;
	public bool randomGravity=false;
	public float randomLimit1;
	public float randomLimit2;
	public float speed=30f;
	/// <summary>
	/// Time of the last shot, measured from offset. It starts at 0, so the first shot comes
	/// frequency seconds after offset.
	/// </summary>
	float interwal;
	public float offset;
	public float angleOffset=0;
	GameObject temporaryItems;
	
	/// <summary>
	/// Makes sure offset is turned into an absolute time only once.
	/// </summary>
	bool offsetReset=false;
	
	// Use this for initialization
	void Start () {
		temporaryItems = GameObject.Find("temporaryItems");
	}
	
	// Update is called once per frame
	void Update () {
		if(!offsetReset)
		{
			// For example, offset 0.5 on a first frame at 0 s with frequency 1 puts the first shot
			// 1.5 s after level load.
			offset = Time.timeSinceLevelLoad + offset;
			offsetReset=true;
		}
		if(!StaticScript.kurtynaActive)
		{
			// Rolled every unpaused frame; only the value current at a shot is used.
			if(randomGravity){sawGravity=Random.Range(randomLimit1,randomLimit2);}
			
			if(Time.timeSinceLevelLoad-offset-interwal > frequency)
			{
				sawObj.transform.localPosition=new Vector2(0,-3);
				GameObject obj = Instantiate( sawRigidbodyObj, this.transform.position,this.transform.rotation) as GameObject;
				obj.transform.parent = this.transform; 
				obj.transform.localScale=new Vector2(sawObj.transform.localScale.x,sawObj.transform.localScale.y);
				// Codes 1 to 4 give right, down, left and up. Codes 5 to 8 are diagonals with each
				// axis at 0.7×speed. Code 9 gives a horizontal speed of speed×angleOffset. Any
				// other code leaves the spawned saw's velocity unchanged.
				if(RightDownLeftUp==1){obj.rigidbody2D.velocity=new Vector2(speed, 0);}
				else if(RightDownLeftUp==2){obj.rigidbody2D.velocity=new Vector2(0,-speed);}
				else if(RightDownLeftUp==3){obj.rigidbody2D.velocity=new Vector2(-speed,0);}
				else if(RightDownLeftUp==4){obj.rigidbody2D.velocity=new Vector2(0,speed);}
				else if(RightDownLeftUp==5){obj.rigidbody2D.velocity=new Vector2(speed*0.7f, speed*0.7f);}
				else if(RightDownLeftUp==6){obj.rigidbody2D.velocity=new Vector2(speed*0.7f,-speed*0.7f);}
				else if(RightDownLeftUp==7){obj.rigidbody2D.velocity=new Vector2(-speed*0.7f,-speed*0.7f);}
				else if(RightDownLeftUp==8){obj.rigidbody2D.velocity=new Vector2(-speed*0.7f,speed*0.7f);}
				else if(RightDownLeftUp==9){obj.rigidbody2D.velocity=new Vector2(speed*angleOffset,speed);}
				obj.rigidbody2D.gravityScale=sawGravity;
				// Recording the time of this shot makes the next shot wait frequency seconds from
				// here.
				interwal = Time.timeSinceLevelLoad-offset;
			}
			if(sawObj.transform.localPosition.y<0)
			{
				sawObj.transform.localPosition+=new Vector3(0,0.1f,0);
			}
		}
	}
}
