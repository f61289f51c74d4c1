/*
 * Drives a 2D platformer character: it reads keyboard, joystick axis and an on-screen touch pad,
 * accelerates and brakes in FixedUpdate, and in Update resolves ground and wall contact, jumps,
 * deaths and helmet-protected hits. The trigger and collision callbacks only record state
 * (deathCause, inFan, keys, jump counters), and Update acts on it, so a hit takes effect on the
 * next Update rather than inside the callback. FixedUpdate computes the wall linecasts
 * checkerW1/checkerW2 that Update turns into walled, and FixedUpdate then uses walled for wall
 * sliding, so each loop consumes the other's latest result. Start reads stored ObscuredPrefs flags
 * that switch on a helmet, a trail and several movement modifiers.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes; 
using System;

public class move : MonoBehaviour {
	public GameObject electricSmoke;
	public GameObject burnSmoke;
	public GameObject immunityGlow;
	public GameObject immunityGlowLong;
	public GameObject rainbow;
	public GameObject deadHandLeft;
	public GameObject deadHandRight;
	public Sprite[] smoked;
	public GameObject smokeAnim;
	private bool deathStarted=false;
	public Vector2 playerVelocity;
	private bool keyRed=false;
	private bool keyBlue=false;
	private bool keyGreen=false;
	/// <summary>
	/// Wall contact set by Update: 0 none, 2 when localScale.x is positive, 1 when negative. The
	/// jump code copies it straight into jumpType and uses 1 and 2 to pick the push direction, so
	/// these exact values matter.
	/// </summary>
	public byte walled=0;
	private bool jumpTouchControll=false;
	public byte jumpCount=0;
	/// <summary>
	/// Kind of the current jump, read by the hold logic: 0 none, 10 from the ground or in the air,
	/// 1 or 2 off a wall while airborne (equal to walled), 11 or 12 from the ground while touching
	/// a wall (walled + 10).
	/// </summary>
	public byte jumpType=0;
	private bool jumpHold=false;
	private float jumpStartTime=0;
	public bool naRuchomejTasmie=false;
	/// <summary>
	/// Set each Update from touches on the pad: 0 none, 1 left half, 2 right half. It also indexes
	/// padSprite, so that array needs at least three entries.
	/// </summary>
	public byte touchDirection=0;
	/// <summary>
	/// jumpBegan is true for a single processed frame when a jump touch first appears;
	/// jumpStationary stays true for as long as that touch is held. Update clears both when the
	/// touch is released.
	/// </summary>
	public bool jumpBegan=false;
	public bool jumpStationary=false;
	/// <summary>
	/// Velocity state that Mathf.SmoothDamp carries between the ground-braking calls in
	/// FixedUpdate.
	/// </summary>
	private float refVelocity=0;
	public bool movingPermission=false;
	public bool movingLeftOrRight=false;
	private bool extraJumpPermCheat=false;
	private bool skeletonKeyCheat=false;
	private bool immunityStarted=false;
	private bool wallStopCheat=false;
	private bool immunityCheat=false;
	private bool mightierHelmetCheat=false;
	/// <summary>
	/// Time.time when the current death or helmet hit was first handled; 0 means handling has not
	/// started, and it is the base for all later timers.
	/// </summary>
	private float respawnTime=0;
	/// <summary>
	/// Null while alive; the trigger callbacks set it to "electricShock", "laser", "killer" or
	/// "explosion", and Update dispatches on it.
	/// </summary>
	private string deathCause;
	private Animator anim;
	private GameObject pad;
	private bool padL=false;
	private bool PadR=false;
	public Texture2D[] padSprite;
	private GameObject helmet;
	private GameObject trail;
	public Sprite[] helmetHead;
	public float maxVelocity = 30;
	public float acceleration = 3f; 
	public float wallSlideSpeed = 15f;
	public bool grounded = true;
	public GameObject groundCheck;
	public GameObject wallCheck;
	public GameObject wallCheck2;

	private RaycastHit2D checker;
	private RaycastHit2D checkerW1;
	private RaycastHit2D checkerW2;
	private RaycastHit2D checkerW3;

	public byte jumpLimit = 1;
	public float jumpPower = 35;
	public float sideJumpMulti=50;
	public float walledJumpMulti=1.5f;

	private bool megaJumpCheat=false;
	/// <summary>
	/// Seconds after a jump starts during which holding jump keeps overwriting vertical velocity;
	/// start-up raises it to 0.6 together with megaJumpCheat.
	/// </summary>
	private float airTime=0.3f;

	public _levelManager levelManager;
	private bool inFan=false;
	public bool died=false;

	/// <summary>
	/// Accumulates fixed-step time while falling faster than 98 units/s, and resets to 0 on any
	/// slower step.
	/// </summary>
	public float terminalVelocityTime=0;
	private bool velocityBurn=false;

	// Use this for initialization
	void Start () {
		mySound.loadClips();
		anim = GetComponent<Animator>();
		pad = GameObject.Find("pad");
		
		helmet=GameObject.Find("helmet");
		// Each key is built by left-to-right concatenation, so ints joined to "ch" become text and
		// are never summed; a missing or false flag leaves the field default unchanged.
		if (ObscuredPrefs.GetBool(8+"ch"+11+"ch"+22))
		{
			helmet.SetActive(true);
			immunityCheat=true;
			GameObject.Find("head").GetComponent<SpriteRenderer>().sprite=helmetHead[1];
		}
		else helmet.SetActive(false);
		
		if(ObscuredPrefs.GetBool(4+"ch"+7+"ch"+18))
		{
			// The trail is parented to the player so it follows the player; looseTrail and
			// getNewTrail later act on this reference.
			trail=Instantiate(rainbow, transform.position, Quaternion.identity) as GameObject; 
			trail.transform.parent=transform;
			trail.GetComponent<TrailRenderer>().sortingLayerName = "Player";
			
			trail.GetComponent<TrailRenderer>().sortingOrder = -3;
		}
		if (ObscuredPrefs.GetBool(5+"ch"+8+"ch"+19))
		{
			jumpLimit = 2;
		}
		if (ObscuredPrefs.GetBool(6+"ch"+9+"ch"+20))
		{
			extraJumpPermCheat = true;
		}
		if (ObscuredPrefs.GetBool(7+"ch"+10+"ch"+21))
		{
			skeletonKeyCheat = true;
		}
		if (ObscuredPrefs.GetBool(10+"ch"+13+"ch"+24))
		{
			wallStopCheat = true;
		}
		if (ObscuredPrefs.GetBool(11+"ch"+14+"ch"+25))
		{
			airTime=0.6f;
			megaJumpCheat=true;
		}
		if (ObscuredPrefs.GetBool(12+"ch"+15+"ch"+26))
		{
			// FixedUpdate compares maxVelocity with 40 to pick its braking thresholds, so this
			// value selects the wider 49 band.
			maxVelocity = 45;
		}
		if (ObscuredPrefs.GetBool(13+"ch"+16+"ch"+27))
		{
			StaticScript.beCoolCheat = true;
		}
		else StaticScript.beCoolCheat = false;
		if (ObscuredPrefs.GetBool(14+"ch"+17+"ch"+28))
		{
			mightierHelmetCheat  = true;
		}
		print("Killed " +ObscuredPrefs.GetInt("killCount")+ " times"+ " and Jumped " + ObscuredPrefs.GetInt("globalJumpCount") + " times");
	}
	
	void FixedUpdate()
	{if(!StaticScript.kurtynaActive){
	
	// Once set, burnSmoke spawns every physics step until |x| drops below 90. Because it switches
	// on above 99.999, speeds between the two values keep the effect running.
	if(velocityBurn)
	{
		Instantiate(burnSmoke, transform.position, transform.rotation);
		if(Mathf.Abs (playerVelocity.x) < 90) velocityBurn=false;
	}
	
	
	playerVelocity=rigidbody2D.velocity;
	if(Mathf.Abs (playerVelocity.x) > 99.999f)
	{
		print("V velocity");
		StaticScript.speedLimitAchiv = true;
		velocityBurn=true;
	}
	// With a fixedDeltaTime of 0.02 this needs about 61 consecutive steps below -98 before the
	// effect and the flag fire; a single slower step starts the count again.
	if(playerVelocity.y <-98)
		{
		terminalVelocityTime+=Time.fixedDeltaTime;
		 if(terminalVelocityTime >1.2f)
		{
			StaticScript.terminalVelocityAchiv=true;
			Instantiate(burnSmoke, transform.position, transform.rotation);
		}
	}
	else {terminalVelocityTime=0;}

		anim.SetFloat ("speed", Mathf.Abs (rigidbody2D.velocity.x));
		anim.SetFloat ("velocityY", rigidbody2D.velocity.y);
		anim.SetBool ("grounded", grounded);
		
		if(!deathStarted)
		{
			// Moving right faster than 4 flips scale.x from 1 to -1 (and the reverse below). The
			// flip is skipped while walled or while input still points the other way, so a skid
			// keeps facing the held direction. The exact comparison with ±1 requires the scale to
			// be exactly 1 or -1.
			if(rigidbody2D.velocity.x > 4)
			{
				if(transform.localScale.x == 1 && walled == 0 && touchDirection != 1 && Input.GetAxis(buttonConfig.HAxis) > -0.9f && !Input.GetKey (buttonConfig.bLeft) && !Input.GetKey(KeyCode.LeftArrow)) 
				{
					transform.localScale = new Vector3(-1, transform.localScale.y, transform.localScale.z);
				}
			}	
			if(rigidbody2D.velocity.x < -4)
			{
				if(transform.localScale.x == -1  && walled == 0 && touchDirection != 2 && Input.GetAxis(buttonConfig.HAxis) < 0.9f && !Input.GetKey (buttonConfig.bRight) && !Input.GetKey(KeyCode.RightArrow)) 
				{
					transform.localScale = new Vector3(1, transform.localScale.y, transform.localScale.z);
				}
			}
		}
		// Cleared every step and set only when a direction is held; the wall-stop branch below
		// reads it.
		movingLeftOrRight=false;
		if(movingPermission && Time.timeScale > 0.1f)
		{
			// Right is tested first, so holding both directions moves right.
			if(touchDirection == 2 || Input.GetAxis(buttonConfig.HAxis) > 0.9f || Input.GetKey(buttonConfig.bRight) || Input.GetKey(KeyCode.RightArrow)) 
				{
				anim.SetBool("moveKey", true);
				movingLeftOrRight=true;
				// Acceleration is added only while below the cap, so speed can overshoot by up to
				// one step: at 29 with a cap of 30 and acceleration 3, the next step gives 32.
				if(rigidbody2D.velocity.x < maxVelocity) 
				{
					rigidbody2D.velocity += new Vector2(acceleration,0);
				}		
			}		
			else if(touchDirection == 1 || Input.GetAxis(buttonConfig.HAxis) < -0.9f || Input.GetKey(buttonConfig.bLeft) || Input.GetKey(KeyCode.LeftArrow)) 
			{
				anim.SetBool("moveKey", true);
				movingLeftOrRight=true;
				if(rigidbody2D.velocity.x > -maxVelocity) 
				{
					rigidbody2D.velocity += new Vector2(-acceleration,0);
				}		
			}
			else
			{
				// With no direction held, a fan suppresses braking so its force keeps moving the
				// player; airborne players also keep their horizontal speed.
				if(inFan)
				{
					anim.SetBool("moveKey", false);	
				}
				else if(grounded && !inFan)
				{
					anim.SetBool("moveKey", false);	
					// Below the band (±35 normally, ±49 when maxVelocity is 45) a smoothTime of
					// 0.03 stops the player almost at once; at or above it, 1.23 gives a long
					// slide down from high speeds.
					if(maxVelocity < 40)
					{
					if(rigidbody2D.velocity.x < 35 && rigidbody2D.velocity.x > -35 )
					{
						rigidbody2D.velocity = new Vector2(Mathf.SmoothDamp(rigidbody2D.velocity.x,0,ref refVelocity,0.03f),rigidbody2D.velocity.y);
					}
					else
					{
						rigidbody2D.velocity = new Vector2(Mathf.SmoothDamp(rigidbody2D.velocity.x,0,ref refVelocity,1.23f),rigidbody2D.velocity.y);
					}
					}
					else
					{
						if(rigidbody2D.velocity.x < 49 && rigidbody2D.velocity.x > -49 )
						{
							rigidbody2D.velocity = new Vector2(Mathf.SmoothDamp(rigidbody2D.velocity.x,0,ref refVelocity,0.03f),rigidbody2D.velocity.y);
						}
						else
						{
							rigidbody2D.velocity = new Vector2(Mathf.SmoothDamp(rigidbody2D.velocity.x,0,ref refVelocity,1.23f),rigidbody2D.velocity.y);
						}
					}
				}
			}
		}
			// Both rays test layer 9 only. The moving-belt flag needs both rays to hit and either
			// hit to carry that collider name.
			naRuchomejTasmie=false;
			checkerW1 = Physics2D.Linecast(transform.position, wallCheck.transform.position, 1<<9);
			checkerW2 = Physics2D.Linecast(transform.position, wallCheck2.transform.position, 1<<9);			
			if(checkerW1 && checkerW2)
			{
				if(checkerW1.collider.name == "ruchomaTasmaPionowa" || checkerW2.collider.name == "ruchomaTasmaPionowa" )
				{
					naRuchomejTasmie=true;
				}
			}

			// While walled and falling (not on a belt, not in a fan), y is held at
			// -wallSlideSpeed. Without wallStopCheat, x also shifts by -scale.x/2 each step, e.g.
			// +0.5 when scale.x is -1. With wallStopCheat and no direction held, y is instead set
			// to a small positive constant chosen by whether gravityScale is above 3.
			if(!deathStarted && walled > 0)
			{
				if(rigidbody2D.velocity.y < 0 && !naRuchomejTasmie && !inFan)
				{
				if(!wallStopCheat)
					{rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x-transform.localScale.x/2, -wallSlideSpeed);}
				else if (movingLeftOrRight)
					{rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, -wallSlideSpeed);}
				else if (rigidbody2D.gravityScale>3)
					{rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, 2.89836f);}
				else if (rigidbody2D.gravityScale<=3)
					{rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, 0.72458f);}
				}
			}	
	}
	  
}	
	/// <summary>
	/// The kurtynaActive guard covers only touch, ground and wall detection; the death, jump and
	/// hold logic below runs regardless.
	/// </summary>
	void Update () {
			if(!StaticScript.kurtynaActive){
				int i = 0;
				touchDirection=0;
				jumpTouchControll=false;
				if(movingPermission)
				{
				// Later touches overwrite touchDirection, so the last matching touch wins.
				while (i<Input.touchCount)
				{
					
					// The pad's hit area is widened by Screen.width/20 (integer division) on each
					// outer side; at width 800 that is 40 px. Both direction halves count only in
					// the lower half of the screen.
					if(Input.GetTouch(i).position.x >= pad.guiTexture.pixelInset.x-Screen.width/20)
					{
						if(Input.GetTouch(i).position.x <= pad.guiTexture.pixelInset.x+pad.guiTexture.pixelInset.width/2)
						{
						if(Input.GetTouch(i).position.y < Screen.height/2)
							{	
								touchDirection=1;
							}
						}

					}
					if(Input.GetTouch(i).position.x > pad.guiTexture.pixelInset.x+pad.guiTexture.pixelInset.width/2)
					{
						if(Input.GetTouch(i).position.x <= pad.guiTexture.pixelInset.x+pad.guiTexture.pixelInset.width+Screen.width/20)
						{
						if(Input.GetTouch(i).position.y < Screen.height/2)
							{
								touchDirection=2;
							}
						}
					}
										

					// Jump touches are anywhere left of the widened pad, or right of it in the
					// lower half only; a touch to the right in the upper half does nothing.
					if(Input.GetTouch(i).position.x < pad.guiTexture.pixelInset.x-Screen.width/20 || (Input.GetTouch(i).position.x > pad.guiTexture.pixelInset.x+pad.guiTexture.pixelInset.width+Screen.width/20 && Input.GetTouch(i).position.y < Screen.height/2))
					{
						jumpTouchControll=true;
					}
					i++;
				}
				}
			
				if(jumpTouchControll)
				{
					// A touch that was already processed (both flags set) drops jumpBegan so the
					// jump fires once; a new touch with both flags clear sets both.
					if(jumpBegan && jumpStationary)
					{
						jumpBegan=false;
					}
					if(!jumpBegan && !jumpStationary)
					{
						jumpBegan=true;
						jumpStationary=true;
					}
				}
				else
				{
					jumpBegan=false;
					jumpStationary=false;

				}
				pad.guiTexture.texture = padSprite[touchDirection];
				
				
				// Ground is layers 11 and 9. A footstep plays only on the frame that grounded
				// changes from false to true.
				checker = Physics2D.Linecast(transform.position, groundCheck.transform.position, (1 << 11) | (1 << 9));		
				if (checker) 
				{
					if(!grounded)
					{
					footStep();
					}
					grounded=true;
					if(extraJumpPermCheat)
					{
						jumpLimit =2;
					}
					
				} 
				else 
				{
					grounded=false;
				}
				
				// With extraJumpPermCheat, wall contact needs the first ray plus either the second
				// ray or the ground; otherwise either ray is enough. The rays come from the last
				// FixedUpdate.
				if(extraJumpPermCheat)
				{
					if(checkerW1)
					{
						if(checkerW2 || grounded)
						{
							if(walled==0)
							{
							footStep();
							}
							
							anim.SetBool ("walled", true);
							if (transform.localScale.x>0) walled=2;
							else if (transform.localScale.x<0) walled=1;
							
							if(extraJumpPermCheat)
							{
								jumpLimit =2;
							}
						}
						else 
						{
							anim.SetBool ("walled", false);
							walled=0;
							// Airborne without a wall sets jumpCount to 1, so leaving a ledge uses
							// up the first jump: with jumpLimit 1 no air jump remains, with 2 one
							// remains.
							if(!grounded)
							{
								jumpCount=1;
							}
						}
					}
					else 
					{
						anim.SetBool ("walled", false);
						walled=0;
						if(!grounded)
						{
							jumpCount=1;
						}
					}
				}
				else if(checkerW1 || checkerW2)
				{	if(walled==0)
					{
					footStep();
					}
					
					anim.SetBool ("walled", true);
					if (transform.localScale.x>0) walled=2;
					else if (transform.localScale.x<0) walled=1;
					
					if(extraJumpPermCheat)
					{
						jumpLimit =2;
					}
				}
				else
				{
					anim.SetBool ("walled", false);
					walled=0;
					if(!grounded)
					{
						jumpCount=1;
					}
				}

			}


			
			// Runs outside the kurtynaActive guard, so a recorded death still plays out while that
			// flag is set. A worn helmet (immunityCheat) diverts the hit to the branch further
			// down.
			if(deathCause != null && immunityCheat==false)
			{	died=true;

				// The respawnTime == 0 guard makes the timer stop, time-scale reset, kill count
				// and jump summary happen once per death even though this block runs every frame.
				if(respawnTime == 0)
				{
				
				respawnTime=Time.time;
				levelManager.stopowanieTimeraOnDeath();
				
				
				Time.timeScale = 1;
				killCount();
				StaticScript.sumJumpsBlocks();
				}
				// Applied every frame of the death, fixing z at -5.
				transform.position = new Vector3 (transform.position.x, transform.position.y, -5);
				switch(deathCause)
				{
					
					// Swaps body parts to smoked[0..7], [10] and [11], hides hands, eyebrows,
					// mouths and eyes, shows the tinted dead hands and launches the body. smoked
					// needs at least 13 entries because the killer case uses index 12. Parts
					// fetched without a null check must exist in the scene.
					case "explosion":
						if(!deathStarted)
						{
						GameObject.Find("head").GetComponent<SpriteRenderer>().sprite = smoked[0];
						GameObject.Find("lydka_L").GetComponent<SpriteRenderer>().sprite = smoked[1];
						GameObject.Find("udo_L").GetComponent<SpriteRenderer>().sprite = smoked[2];
						GameObject.Find("arm_L").GetComponent<SpriteRenderer>().sprite = smoked[3];
						GameObject.Find("lydka_R").GetComponent<SpriteRenderer>().sprite = smoked[4];
						GameObject.Find("body").GetComponent<SpriteRenderer>().sprite = smoked[5];
						GameObject.Find("arm_R").GetComponent<SpriteRenderer>().sprite = smoked[6];
						GameObject.Find("ass").GetComponent<SpriteRenderer>().sprite = smoked[7];	
						
						GameObject handLeftIdle = GameObject.Find("hand l idle");
						if(handLeftIdle)
						{	handLeftIdle.GetComponent<SpriteRenderer>().enabled = false;}
						GameObject handLeftJump = GameObject.Find("hand l jump");
						if(handLeftJump)
						{	handLeftJump.GetComponent<SpriteRenderer>().enabled = false;}
						GameObject handLeftJumpUp = GameObject.Find("hand l jump up");
						if(handLeftJumpUp)
						{	handLeftJumpUp.GetComponent<SpriteRenderer>().enabled = false;}
						GameObject handLeft = GameObject.Find("hand_L");
						if(handLeft)
						{	handLeft.GetComponent<SpriteRenderer>().enabled = false;}
						GameObject wallLeftHand = GameObject.Find("wallHandL");
						if(wallLeftHand)
						{	wallLeftHand.GetComponent<SpriteRenderer>().enabled = false;}
						
						GameObject handRightIdle = GameObject.Find("hand r idle");
						if(handRightIdle)
						{	handRightIdle.GetComponent<SpriteRenderer>().enabled = false;}
						GameObject handRightJump = GameObject.Find("hand r jump");
						if(handRightJump)
						{	handRightJump.GetComponent<SpriteRenderer>().enabled = false;}
						GameObject handRightJumpUp = GameObject.Find("hand r jump up");
						if(handRightJumpUp)
						{	handRightJumpUp.GetComponent<SpriteRenderer>().enabled = false;}
						GameObject handRight = GameObject.Find("hand_R");
						if(handRight)
						{	handRight.GetComponent<SpriteRenderer>().enabled = false;}
						GameObject wallRightHand = GameObject.Find("wallHandR");
						if(wallRightHand)
						{	wallRightHand.GetComponent<SpriteRenderer>().enabled = false;}
						
						
						GameObject eyebrowLeft = GameObject.Find("eyebrow_L");
						if(eyebrowLeft)
						{	eyebrowLeft.GetComponent<SpriteRenderer>().enabled = false;}
						GameObject eyebrowRight = GameObject.Find("eyebrow_R");
						if(eyebrowRight)
						{	eyebrowRight.GetComponent<SpriteRenderer>().enabled = false;}
					
						(deadHandLeft.GetComponent<SpriteRenderer>()).enabled = true;
						(deadHandRight.GetComponent<SpriteRenderer>()).enabled = true;
						deadHandLeft.GetComponent<SpriteRenderer>().color = new Color(0.13f, 0.168f,0.243f, 1.0f);
						deadHandRight.GetComponent<SpriteRenderer>().color = new Color(0.13f, 0.168f,0.243f, 1.0f);
						
						GameObject happymouth = GameObject.Find("mouth");	
						if(happymouth)
						{	happymouth.GetComponent<SpriteRenderer>().enabled = false;}
						
						GameObject worriedMouth = GameObject.Find("mouth_worried");
						if(worriedMouth)
						{	worriedMouth.GetComponent<SpriteRenderer>().enabled = false;}
						
						GameObject scaryMouth = GameObject.Find("mouth dead");
						if(scaryMouth)
						{	scaryMouth.GetComponent<SpriteRenderer>().enabled = false;}
						
						
						GameObject.Find("udo_R").GetComponent<SpriteRenderer>().sprite = smoked[10];
						GameObject.Find("boot_L").GetComponent<SpriteRenderer>().sprite = smoked[11];
						GameObject.Find("boot_R").GetComponent<SpriteRenderer>().sprite = smoked[11];
				
						GameObject.Find("eyes").GetComponent<SpriteRenderer>().enabled = false;
						GameObject.Find("pupils").GetComponent<SpriteRenderer>().enabled = false;
						
						// Disabling every collider lets the launched body fall through the level.
						// Disabling this component at the end stops further Update and FixedUpdate
						// calls, so this block runs once.
						Camera.main.SendMessage("cameraFreeze");
						anim.SetBool ("death", true);
						movingPermission=false;
						
						Collider2D[] cols = gameObject.GetComponents<Collider2D>();
						foreach (Collider2D col in cols)
						{
							col.enabled=false;
						}

						rigidbody2D.velocity=Vector2.zero;
						rigidbody2D.AddForce(new Vector2(transform.localScale.x*1000, 3000));
						deathStarted=true;
						levelManager.kurtyna(Time.timeSinceLevelLoad+0.7f);
						GetComponent<move>().enabled=false;
					}
						break;
					// Freezes the body in place (gravity 0, zero velocity, Animator off) and chars
					// it. Unlike the other cases, the component stays enabled after the one-time
					// block so the eye timing below keeps running.
					case "electricShock":
					case "laser":
						if(!deathStarted)
						{
                            mySound.playClip(mySound.burn, transform, 1, 1, false, "audioClip");
							
						movingPermission=false;
						rigidbody2D.gravityScale=0;
						rigidbody2D.velocity=Vector2.zero;
						
						GetComponent<Animator>().enabled = false;
						
						Collider2D[] cols = gameObject.GetComponents<Collider2D>();
						foreach (Collider2D col in cols)
						{
							col.enabled=false;
						}
						levelManager.kurtyna(Time.timeSinceLevelLoad+0.9f);
						
						if(deathCause == "electricShock")
						{
							Instantiate(electricSmoke, transform.position, transform.rotation);
						}
						else if (deathCause == "laser")
						{
							Instantiate(burnSmoke, transform.position, transform.rotation);
						}
						
						GameObject.Find("head").GetComponent<SpriteRenderer>().sprite = smoked[0];
						GameObject.Find("lydka_L").GetComponent<SpriteRenderer>().sprite = smoked[1];
						GameObject.Find("udo_L").GetComponent<SpriteRenderer>().sprite = smoked[2];
						GameObject.Find("arm_L").GetComponent<SpriteRenderer>().sprite = smoked[3];
						GameObject.Find("lydka_R").GetComponent<SpriteRenderer>().sprite = smoked[4];
						GameObject.Find("body").GetComponent<SpriteRenderer>().sprite = smoked[5];
						GameObject.Find("arm_R").GetComponent<SpriteRenderer>().sprite = smoked[6];
						GameObject.Find("ass").GetComponent<SpriteRenderer>().sprite = smoked[7];	
						
						GameObject handLeftIdle = GameObject.Find("hand l dead");
						
						if(handLeftIdle)
						{	handLeftIdle.GetComponent<SpriteRenderer>().color = new Color(0.13f, 0.168f,0.243f, 1.0f);}
						
						
						handLeftIdle = GameObject.Find("hand l idle");
						if(handLeftIdle)
						{	handLeftIdle.GetComponent<SpriteRenderer>().color = new Color(0.13f, 0.168f,0.243f, 1.0f);}
						GameObject handLeftJump = GameObject.Find("hand l jump");
						if(handLeftJump)
						{	handLeftJump.GetComponent<SpriteRenderer>().color = new Color(0.13f, 0.168f,0.243f, 1.0f);}
						GameObject handLeftJumpUp = GameObject.Find("hand l jump up");
						if(handLeftJumpUp)
						{	handLeftJumpUp.GetComponent<SpriteRenderer>().color = new Color(0.13f, 0.168f,0.243f, 1.0f);}
						GameObject handLeft = GameObject.Find("hand_L");
						if(handLeft)
						{	handLeft.GetComponent<SpriteRenderer>().color = new Color(0.13f, 0.168f,0.243f, 1.0f);}
						GameObject wallLeftHand = GameObject.Find("wallHandL");
						if(wallLeftHand)
						{	wallLeftHand.GetComponent<SpriteRenderer>().color = new Color(0.13f, 0.168f,0.243f, 1.0f);}
						
						GameObject handRightIdle = GameObject.Find("hand r dead");
						
						if(handRightIdle)
						{	handRightIdle.GetComponent<SpriteRenderer>().color = new Color(0.13f, 0.168f,0.243f, 1.0f);}
						
						
						handRightIdle = GameObject.Find("hand r idle");
						if(handRightIdle)
						{	handRightIdle.GetComponent<SpriteRenderer>().color = new Color(0.13f, 0.168f,0.243f, 1.0f);}
						GameObject handRightJump = GameObject.Find("hand r jump");
						if(handRightJump)
						{	handRightJump.GetComponent<SpriteRenderer>().color = new Color(0.13f, 0.168f,0.243f, 1.0f);}
						GameObject handRightJumpUp = GameObject.Find("hand r jump up");
						if(handRightJumpUp)
						{	handRightJumpUp.GetComponent<SpriteRenderer>().color = new Color(0.13f, 0.168f,0.243f, 1.0f);}
						GameObject handRight = GameObject.Find("hand_R");
						if(handRight)
						{	handRight.GetComponent<SpriteRenderer>().color = new Color(0.13f, 0.168f,0.243f, 1.0f);}
						GameObject wallRightHand = GameObject.Find("wallHandR");
						if(wallRightHand)
						{	wallRightHand.GetComponent<SpriteRenderer>().color = new Color(0.13f, 0.168f,0.243f, 1.0f);}
						
						GameObject eyebrowLeft = GameObject.Find("eyebrow_L");
						if(eyebrowLeft)
						{	eyebrowLeft.GetComponent<SpriteRenderer>().color = new Color(0.13f, 0.168f,0.243f, 1.0f);}
						GameObject eyebrowRight = GameObject.Find("eyebrow_R");
						if(eyebrowRight)
						{	eyebrowRight.GetComponent<SpriteRenderer>().color = new Color(0.13f, 0.168f,0.243f, 1.0f);}
						
						GameObject happymouth = GameObject.Find("mouth");	
						if(happymouth)
						{	happymouth.GetComponent<SpriteRenderer>().enabled = false;}
						GameObject worriedMouth = GameObject.Find("mouth_worried");
						if(worriedMouth)
						{	worriedMouth.GetComponent<SpriteRenderer>().enabled = false;}
						
						GameObject.Find("udo_R").GetComponent<SpriteRenderer>().sprite = smoked[10];
						GameObject.Find("boot_L").GetComponent<SpriteRenderer>().sprite = smoked[11];
						GameObject.Find("boot_R").GetComponent<SpriteRenderer>().sprite = smoked[11];
						
						smokeAnim.SetActive(true);
						deathStarted=true;}
						
						// Measured from respawnTime: after 0.5 s the eyes and pupils are hidden,
						// and after 0.65 s they reappear and the component disables itself, ending
						// the sequence.
						if(Time.time - respawnTime > 0.5f)
						{
							GameObject.Find("eyes").GetComponent<SpriteRenderer>().enabled=false;
							GameObject.Find("pupils").GetComponent<SpriteRenderer>().enabled = false;
							GameObject.Find("pupils").GetComponent<SpriteRenderer>().transform.localPosition = new Vector3(0.03216f,-0.00759f,0);
						}
						if(Time.time - respawnTime > 0.65f)
						{
							GameObject.Find("eyes").GetComponent<SpriteRenderer>().enabled=true;
							GameObject.Find("pupils").GetComponent<SpriteRenderer>().enabled = true;
						GetComponent<move>().enabled=false;
						}
						
						break;
					// The sound and the camera message sit outside the deathStarted guard, but the
					// component is disabled within the same pass, so they still run only once.
					case "killer":
						

						mySound.playClip(mySound.kill, transform, StaticScript.soundVol, 1, false, "audioClip");
						
						Camera.main.SendMessage("cameraFreeze");
						if(!deathStarted)
						{
						GameObject.Find("pupils").GetComponent<SpriteRenderer>().enabled = false;
						GameObject.Find("eyes").GetComponent<SpriteRenderer>().sprite = smoked[12];
						anim.SetBool ("death", true);
						movingPermission=false;
						Collider2D[] cols = gameObject.GetComponents<Collider2D>();
						foreach (Collider2D col in cols)
						{
							col.enabled=false;
						}
						
						rigidbody2D.velocity=Vector2.zero;
						rigidbody2D.AddForce(new Vector2(transform.localScale.x*500, 2000));
						deathStarted=true;
						levelManager.kurtyna(Time.timeSinceLevelLoad+0.7f);

						GetComponent<move>().enabled=false;
						}
						break;
				}
			}
			
			
			// Helmet path: on the first frame of the hit it applies a cause-specific reaction,
			// counts the lost helmet in PlayerPrefs, drops a physics copy of the helmet, restores
			// the bare head sprite and starts the glow and sound. immunityCheat stays true during
			// the window, so the death branch above cannot run.
			if(deathCause != null && immunityCheat==true)
			{
				if(respawnTime == 0)
				{
					respawnTime=Time.time;
				}
				if(!immunityStarted)
				{
					switch(deathCause)
					{
					case "explosion":
					case "killer":
						rigidbody2D.velocity=Vector2.zero;
						rigidbody2D.AddForce(new Vector2(transform.localScale.x*1000, 3000));
						break;
					case "electricShock":
						Instantiate(electricSmoke, transform.position, transform.rotation);
						break;
					case "laser":
							Instantiate(burnSmoke, transform.position, transform.rotation);
						break;
					}
				
				// This counter uses PlayerPrefs, while killCount uses ObscuredPrefs.
				PlayerPrefs.SetInt("helmetsLost",PlayerPrefs.GetInt("helmetsLost")+1);

				// The dropped copy is a clone of the worn helmet given a collider, a new
				// Rigidbody2D and a spin, placed at z -9.
				GameObject instance = Instantiate (helmet, new Vector3(helmet.transform.position.x, helmet.transform.position.y, -9),helmet.transform.rotation) as GameObject;
				helmet.SetActive(false);
				GameObject.Find("head").GetComponent<SpriteRenderer>().sprite=helmetHead[0];
				
				instance.collider2D.enabled=true;
				
				instance.AddComponent("Rigidbody2D");
				
				instance.rigidbody2D.gravityScale=4;
				instance.rigidbody2D.mass=0.1f;
				instance.rigidbody2D.velocity=Vector2.zero;
				instance.rigidbody2D.AddTorque(100);
				instance.rigidbody2D.AddForce(new Vector2(transform.localScale.x*30, 200));

				GameObject instanceGlow;
				if(mightierHelmetCheat)
				{instanceGlow = Instantiate (immunityGlowLong, transform.position, Quaternion.identity) as GameObject;}
				else
				{instanceGlow = Instantiate (immunityGlow, transform.position, Quaternion.identity) as GameObject;}
				instanceGlow.transform.parent=transform;
				
				levelManager.lostHelmet();
				if(mightierHelmetCheat)
				{
					mySound.playClip(mySound.helmetLong, transform, StaticScript.soundVol, 1, false, "audioClip");
				}
				else
				{
					mySound.playClip(mySound.helmetShort, transform, StaticScript.soundVol, 1, false, "audioClip");
				}
				
				}
				immunityStarted=true;
				
				if(mightierHelmetCheat)
				{
					// After 4 s (mightier helmet) or 2 s, deathCause is cleared. Immunity stays
					// only if addHelmet reactivated the helmet meanwhile; otherwise the next
					// hazard contact, which OnTriggerStay2D reports every physics step, kills the
					// player.
					if(Time.time-respawnTime>4)
					{
						deathCause=null;
						respawnTime=0;
						immunityStarted=false;
						if(helmet.activeSelf)
						{
							immunityCheat=true;
						}
						else
						{
							immunityCheat=false;
						}
					}
				}
				else if(Time.time-respawnTime>2)
				{
					deathCause=null;
					respawnTime=0;
					immunityStarted=false;
					if(helmet.activeSelf)
					{
						immunityCheat=true;
					}
					else
					{
						immunityCheat=false;
					}
				}
			}

			if(movingPermission && Time.timeScale > 0.1f)
			{
			// Key presses are edge events, and jumpBegan is true for one frame, so each press
			// starts at most one jump. jumpStartTime is reset even when the jump is refused.
			if(jumpBegan || Input.GetKeyDown(buttonConfig.bAction) || Input.GetKeyDown(KeyCode.Space))
			{
				
				jumpStartTime=Time.time;
				if(jumpCount < jumpLimit)
				{
				// Only the final airborne, no-wall branch increments jumpCount; ground and wall
				// jumps are limited by the counter resets in Update and OnCollisionEnter2D
				// instead.
				if (grounded &&  walled==0)
				{
					jumpType=10;
				}
				else if(!grounded && walled > 0)
				{
					jumpType=walled;
					if(walled == 1)
					{
					// A wall jump zeroes velocity when y is below 50, then pushes sideways with
					// jumpPower × sideJumpMulti, e.g. 35 × 50 = 1750: walled 1 pushes along -x,
					// walled 2 along +x.
					if(rigidbody2D.velocity.y < 50) {rigidbody2D.velocity = Vector2.zero;}
					rigidbody2D.AddForce(-Vector2.right*jumpPower*sideJumpMulti);
					}
					else
					{
					if(rigidbody2D.velocity.y < 50) {rigidbody2D.velocity = Vector2.zero;}	
					rigidbody2D.AddForce(Vector2.right*jumpPower*sideJumpMulti);
					}
				}
				else if(grounded && walled > 0)
				{
					jumpType=walled;
					jumpType+=10;
				}
				else if(!grounded || walled == 0)
				{
					jumpCount++;
					if(jumpType == 0)
					{
					jumpType=10;
					}
				}
				}

				jumpBegan=false;
				// An extra jump lasts only until it is used: once the count reaches a limit above
				// 1, the limit drops back to 1 and the level manager is notified.
				if(jumpCount >= jumpLimit && jumpLimit>1)
				{
					jumpLimit =1;
					levelManager.extraJumpMsg(false);
				}
				if(jumpType > 0)
				{
				StaticScript.jumpSummary++;
				
				// Pitch runs from 0.6 at timeScale 0 to 1 at 1; airborne jumps add a random amount
				// of up to 0.5.
				if(grounded==true)
				{
					mySound.playClip(mySound.jump, transform, StaticScript.soundVol, Mathf.Lerp(0.6f,1,Time.timeScale), false, "audioClip");
				}
				else
				{
					mySound.playClip(mySound.jump, transform, StaticScript.soundVol, Mathf.Lerp(0.6f,1,Time.timeScale)+UnityEngine.Random.value/2, false, "audioClip");
				}
				}
			}
			}
			
			if(movingPermission && Time.timeScale > 0.1f)
			{
				// && binds tighter than ||, so a held touch counts only after jumpBegan has been
				// cleared, while a held key always counts.
				if(jumpStationary && !jumpBegan || Input.GetKey(buttonConfig.bAction) || Input.GetKey(KeyCode.Space) )
				{
					jumpHold=true;
					// Lift falls off while jump is held: with jumpPower 35, 0.1 s gives 32 and 0.3
					// s gives 26; with megaJumpCheat the rate is 20/s, so 0.6 s gives 23. Velocity
					// is set rather than added, so jump height follows how long jump is held.
					float jumpPowerSlider=jumpPower - (Time.time - jumpStartTime)*30;
					if(megaJumpCheat)
					{jumpPowerSlider=jumpPower - (Time.time - jumpStartTime)*20;}
					
					
					if(jumpType == 10 && Time.time - jumpStartTime < airTime)
					{
                        
                        if (walled > 0) { rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, walledJumpMulti * jumpPowerSlider); }
                        else
                        { rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, jumpPowerSlider); }

					}
					if(jumpType == 1 || jumpType == 2)
					{
						if(Time.time - jumpStartTime < airTime)
						{
						// For wall jumps the lift is applied only while y is below 50, so it never
						// reduces a faster upward speed.
						if(rigidbody2D.velocity.y < 50)
							{rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x,walledJumpMulti*jumpPowerSlider);}
						}
					}
					if(jumpType > 10 && Time.time - jumpStartTime < airTime)
					{
						if(walled > 0) 
						{rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x,walledJumpMulti*jumpPowerSlider);}
						
						else
						{rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x,jumpPowerSlider);}	
					}
					
				}
				else
				{
					// Releasing clears jumpType and jumpCount only once the count has reached the
					// limit, so a partly used double jump keeps its count.
					if(jumpCount >= jumpLimit)
					{
					jumpHold=false;
					jumpType=0;
					jumpCount=0;
					
					}
				}

			}
	}
	
	void OnCollisionEnter2D(Collision2D hit)
	{
		 
		
		// A matching key or skeletonKeyCheat opens the door by the fixed object name; the key flag
		// is cleared on each opening attempt.
		if(hit.gameObject.tag=="doorBlue"){if(keyBlue || skeletonKeyCheat){GameObject.Find("doorBlue").SendMessage("openTheDoor");keyBlue=false;}}
		if(hit.gameObject.tag=="doorRed"){if(keyRed || skeletonKeyCheat){GameObject.Find("doorRed").SendMessage("openTheDoor");keyRed=false;}}
		if(hit.gameObject.tag=="doorGreen"){if(keyGreen || skeletonKeyCheat){GameObject.Find("doorGreen").SendMessage("openTheDoor");keyGreen=false;}}
		
		// Any collision restores the jumps. The jump type is kept during a hold, so landing
		// mid-press does not cut the lift.
		if(!jumpHold)
		{jumpType=0;}
		jumpCount=0;
		foreach (ContactPoint2D point in hit.contacts)
		{
			if(!megaJumpCheat)
			{
			// A contact normal pointing mostly downward (y below -0.9), as when striking something
			// overhead, ends the lift, except with megaJumpCheat.
			if(point.normal.y < -0.9)
			{
				jumpType=0;
			}
			}
		}

		
	}
	
	void OnTriggerExit2D(Collider2D hit)
	{
		// Any trigger exit clears inFan; OnTriggerStay2D sets it again on the next physics step if
		// the player is still inside "fanForce".
		inFan=false;
		
	}
	public void inFanCancel()
	{
		inFan=false;
		
	}
	
	/// <summary>
	/// Runs every physics step while overlapping, so a hazard entered during a helmet window is
	/// reported again once the window ends.
	/// </summary>
	void OnTriggerStay2D (Collider2D hit)
	{
		if(!StaticScript.kurtynaActive){
		if(hit.name == "fanForce")
		{
			inFan=true;
		}
		
		if(hit.tag=="electricShock")
		{
			deathCause="electricShock";
		}
		
		if(hit.tag=="laserEye")
		{
			// The laser kills only when speed on either axis exceeds 10; slower movement passes
			// through.
			if(Mathf.Abs(rigidbody2D.velocity.x) > 10 || Mathf.Abs(rigidbody2D.velocity.y) > 10)
			{
				deathCause="laser";
			}
		}
		
		
		if(hit.tag=="killer")
		{
			deathCause="killer";
		}
		
		if(hit.tag=="explosion")
		{
			deathCause="explosion";
		}
		}
	}

	
	void OnTriggerEnter2D (Collider2D hit)
	{
		if(!StaticScript.kurtynaActive){

		if(hit.tag=="electricShock")
		{
			deathCause="electricShock";
		}
		if(hit.tag=="laserEye")
		{
			if(Mathf.Abs(rigidbody2D.velocity.x) > 10 || Mathf.Abs(rigidbody2D.velocity.y) > 10)
			{
				deathCause="laser";
			}
		}
		if(hit.tag=="killer")
		{
			deathCause="killer";
		}
		// Instant hazards knock off a worn helmet at once and clear immunityCheat, so the normal
		// death path runs on the next Update instead of the helmet window.
		if(hit.tag=="instantKiller")
		{
			if(immunityCheat)
			{
				GameObject instance = Instantiate (helmet, new Vector3(helmet.transform.position.x, helmet.transform.position.y,-9),helmet.transform.rotation) as GameObject;
				helmet.SetActive(false);
				GameObject.Find("head").GetComponent<SpriteRenderer>().sprite=helmetHead[0];
				instance.collider2D.enabled=true;
				
				instance.AddComponent("Rigidbody2D");
				instance.rigidbody2D.gravityScale=4;
				instance.rigidbody2D.mass=0.1f;
				instance.rigidbody2D.velocity=Vector2.zero;
				instance.rigidbody2D.AddTorque(140);
				instance.rigidbody2D.AddForce(new Vector2(transform.localScale.x*60, 400));
				immunityCheat=false;			
			}

			deathCause="killer";
		}
		if(hit.tag=="instantBurn")
		{
			if(immunityCheat)
			{
				// Unlike the instantKiller copy, this one keeps the helmet's own z rather than -9.
				GameObject instance = Instantiate (helmet, helmet.transform.position,helmet.transform.rotation) as GameObject;
				helmet.SetActive(false);
				GameObject.Find("head").GetComponent<SpriteRenderer>().sprite=helmetHead[0];
				instance.collider2D.enabled=true;
				
				instance.AddComponent("Rigidbody2D");
				instance.rigidbody2D.gravityScale=4;
				instance.rigidbody2D.mass=0.1f;
				instance.rigidbody2D.velocity=Vector2.zero;
				instance.rigidbody2D.AddTorque(140);
				instance.rigidbody2D.AddForce(new Vector2(transform.localScale.x*60, 400));
				immunityCheat=false;			
			}
			// An instant burn reuses the electricShock death sequence.
			deathCause="electricShock";
		}
		if(hit.tag=="explosion")
		{
			deathCause="explosion";
		}
		// Sets jumpLimit to 2 for the next air jump; the jump code lowers it back to 1 once used.
		if(hit.tag=="extraJump")
		{
			levelManager.extraJumpMsg(true);
			jumpLimit =2;
		}
		// Each key pickup sets its flag, updates the level display, destroys the pickup and plays
		// a sound; OnCollisionEnter2D consumes the flag at the matching door.
		if(hit.tag=="keyRed")
		{
			levelManager.keyRedMsg(true);
			keyRed=true;
			Destroy(hit.gameObject);
			mySound.playClip(mySound.menuAction, transform, StaticScript.soundVol, 1, false, "audioClip");
		}
		if(hit.tag=="keyGreen")
		{
			levelManager.keyGreenMsg(true);
			keyGreen=true;
			Destroy(hit.gameObject);
			mySound.playClip(mySound.menuAction, transform, StaticScript.soundVol, 1, false, "audioClip");
		}
		if(hit.tag=="keyBlue")
		{
			levelManager.keyBlueMsg(true);
			keyBlue=true;
			Destroy(hit.gameObject);
			mySound.playClip(mySound.menuAction, transform, StaticScript.soundVol, 1, false, "audioClip");
		}
		}
	}
	/// <summary>
	/// movingPermission ends up equal to the argument; it gates horizontal input, touch reading and
	/// jumps.
	/// </summary>
	public void grantMovingPermission(bool aktywne)
	{
		if(aktywne)
		{
			movingPermission=true;
		}
		else if (!aktywne)
		{
			movingPermission=false;
			
		}
	}
	/// <summary>
	/// Persistent death counter read back in Start's log line; Update calls it once per death.
	/// </summary>
	void killCount()
	{
		ObscuredPrefs.SetInt("killCount",ObscuredPrefs.GetInt("killCount")+1);
	}

	
	/// <summary>
	/// While alive, equips the helmet and grants immunity. During a helmet window it only shows the
	/// helmet again, and the window's end restores immunityCheat from helmet.activeSelf. During an
	/// unprotected death it does nothing.
	/// </summary>
	public void addHelmet()
	{
		
		if (deathCause == null)
		{
			helmet.SetActive(true);
			immunityCheat=true;
			GameObject.Find("head").GetComponent<SpriteRenderer>().sprite=helmetHead[1];
		}
		else if (immunityStarted)
		{
			helmet.SetActive(true);
			GameObject.Find("head").GetComponent<SpriteRenderer>().sprite=helmetHead[1];
		}
	}

	/// <summary>
	/// Granted while alive or protected by the helmet, so a pickup during an unprotected death is
	/// ignored.
	/// </summary>
	public void addExtraJump()
	{
		
		if (deathCause == null || immunityCheat==true)
		{
			jumpLimit =2;
		}
		
	}
	
	
	public void rainbowOff()
	{
		if(trail!=null)
		{
			Destroy(trail);
		}
	}
	
	/// <summary>
	/// Detaches the trail and moves it to z 1, so it stays where it is instead of following the
	/// player.
	/// </summary>
	public void looseTrail()
	{
		if(trail != null)
		{
		trail.transform.parent=null;
		trail.transform.position=new Vector3(trail.transform.position.x, trail.transform.position.y, 1);
		}
	}
	
	/// <summary>
	/// Creates a trail only when a reference already exists, so it has no effect if Start's trail
	/// flag was off. It replaces the reference, leaving any detached trail in the scene, and uses a
	/// lower sorting order (-40) than Start (-3).
	/// </summary>
	public void getNewTrail()
	{
		if(trail!=null)
		{
			trail=Instantiate(rainbow, transform.position, Quaternion.identity) as GameObject; 
			trail.transform.parent=transform;
			trail.GetComponent<TrailRenderer>().sortingLayerName = "Player";
			
			trail.GetComponent<TrailRenderer>().sortingOrder = -40;
		}
	}

    public void footStep()
    {

        // Pitch is timeScale plus a random offset between -0.25 and +0.25.
        mySound.playClip(mySound.footstep, transform, StaticScript.soundVol, Time.timeScale+(UnityEngine.Random.value/2-0.25f), false, "audioClip");
    }

}
