/*
 * Moves the player along a belt while they touch it and scrolls the belt texture to match. Contact
 * is reported by OnCollisionStay2D through isOn, and FixedUpdate consumes and clears it. Direction
 * selects a push to the right, a push to the left or a lift upward. All of this stops while
 * StaticScript.kurtynaActive is set.
 */
using UnityEngine;

public class ruchomaTasma : MonoBehaviour {

	GameObject player;
	
	bool isOn;
	/// <summary>
	/// Any value other than 1, 2 or 3 gives no push and no scrolling.
	/// </summary>
	public byte Direction=3;// 1 - Right, 2 - Left, 3 - UP
	
	// Use this for initialization
	void Start () {
		player=GameObject.Find("Player");
		// Tiles the texture once per two units of width, so a longer belt does not stretch it.
		renderer.material.mainTextureScale=new Vector2(this.transform.localScale.x/2,1);
	}

	void FixedUpdate () {
		if(!StaticScript.kurtynaActive)
		{
			if(isOn)
			{
				if(Direction==1)
				{
					// The texture scrolls faster (13 against 6 per second) when the player already
					// moves in the belt's direction.
					if(player.rigidbody2D.velocity.x>0){renderer.material.mainTextureOffset=new Vector2(-Time.time*13%1,0);}
					else {renderer.material.mainTextureOffset=new Vector2(-Time.time*6%1,0);}
					// Shifts the player 0.5 units every physics step and also adds velocity.
					player.transform.position = new Vector2 (player.transform.position.x +0.5f,player.transform.position.y);
					player.rigidbody2D.velocity += new Vector2(1,0);				
				}
				else if(Direction==2)
				{
					if(player.rigidbody2D.velocity.x<0){renderer.material.mainTextureOffset=new Vector2(-Time.time*13%1,0);}
					else {renderer.material.mainTextureOffset=new Vector2(-Time.time*6%1,0);}
					player.transform.position = new Vector2 (player.transform.position.x -0.5f,player.transform.position.y);
					player.rigidbody2D.velocity += new Vector2(-1,0);				
				}
				else if(Direction==3)
				{
					// On a lifting belt, the texture offset follows the player's height instead of
					// time.
					renderer.material.mainTextureOffset=new Vector2(player.transform.position.y%1,0);
					player.rigidbody2D.velocity += new Vector2(0,6);				
				}
			}
			else
			{
				if(Direction==3){renderer.material.mainTextureOffset=new Vector2(-Time.time*6%1,0);}
				else if(Direction==1){renderer.material.mainTextureOffset=new Vector2(-Time.time*6%1,0);}
				else if(Direction==2){renderer.material.mainTextureOffset=new Vector2(-Time.time*6%1,0);}
			}
			// Cleared every step, so the belt pushes only while collision callbacks keep reporting
			// contact.
			isOn=false;
		}
	}
	
	void OnCollisionStay2D(Collision2D hit)
	{
		if(hit.gameObject.name=="Player"){isOn=true;}
	}
	
	/// <summary>
	/// Swaps right and left; the upward direction (3) is left unchanged.
	/// </summary>
	void zmianaKierunku()
	{
		if(Direction==1){Direction=2;}
		else if(Direction==2){Direction=1;}
	}
}
