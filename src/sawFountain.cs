/*
 * Shoots bursts of ile bouncing saws from this position, then waits frequency seconds and repeats.
 * Step 0 fires a burst, step 1 waits, and steps 10 and 11 hold back the first burst by delay.
 * Everything pauses while kurtynaActive is set.
 */
using UnityEngine;

public class sawFountain : MonoBehaviour {
	
	public GameObject sawRigidBouncy;
	public float frequency = 1.0f;
	public float speedV=30f;
	public float speedH=30f;
	public float gravity=4.85f;
	public byte ile=7;
	byte step=0;
	float czas;
	public float delay = 0;
	GameObject temporaryItems;
	public float multiPredkoscV =0;
	
	// Use this for initialization
	void Start () {
		// The start-up wait runs only when delay is positive; otherwise the first burst comes on
		// the first unpaused frame.
		if(delay>0){step=10;}
		temporaryItems = GameObject.Find("temporaryItems");
	}
	
	// Update is called once per frame
	void Update () {
		if(!StaticScript.kurtynaActive)
		{
			switch(step)
			{
			case 0:
				for(byte i=0; i<ile;i++)
				{
					// Each saw is parented to the fountain and copies its scale.
					GameObject saw = Instantiate(sawRigidBouncy,this.transform.position,this.transform.rotation) as GameObject;
					saw.transform.localScale=this.transform.localScale;
					saw.transform.parent = this.transform;
					saw.rigidbody2D.gravityScale = gravity;
					// A positive multiPredkoscV sets the lower bound of the upward speed. For
					// example, 0.5 with speedV 30 gives 15..30; otherwise the range is
					// speedV..3×speedV, which is 30..90.
					if(multiPredkoscV>0)
					{
						saw.rigidbody2D.velocity=new Vector2(Random.Range(-speedH,speedH),Random.Range(multiPredkoscV*speedV,speedV));
					}
					else
					{
						saw.rigidbody2D.velocity=new Vector2(Random.Range(-speedH,speedH),Random.Range(speedV,speedV*3f));
					}
				}
				czas = Time.timeSinceLevelLoad;
				step=1;
				break;
			case 1:
				// Going back to step 0 fires the next burst.
				if(Time.timeSinceLevelLoad-czas>frequency){step=0;}
				break;
			case 10:
				czas = Time.timeSinceLevelLoad;
				step=11;
				break;
			case 11:
				if(Time.timeSinceLevelLoad-czas>delay){step=0;}
				break;
			}
		}
		
	}
}
