/*
 * Homing rocket that moves along its -right axis every physics step and turns towards the object
 * named Player while a linecast to it reaches Player. It explodes on touching another rocket, a
 * beam or anything off layer 8. Once the player's collider is disabled, it keeps flying and
 * explodes after a delay set by the distance at that moment.
 */
using UnityEngine;

public class rakieta : MonoBehaviour {
	public float turn = 10f;
	public float speed = 6.7f;
	private GameObject target;
	public GameObject explosion;
	float czas = 0;
	Vector2 offset;
	
	public Sprite rockerIdle;
	public Sprite rocketActive;
	AudioSource jetSound;

	void Start () {
		target = GameObject.Find("Player");
		jetSound = GetComponent<AudioSource>();
		jetSound.maxDistance = Camera.main.orthographicSize*3;
	}
	
	void Update () {
		// "setup" the audiosource
		jetSound.pitch = Time.timeScale;
		if(jetSound){
			if(Time.timeScale<0.2f){
				// Mutes the jet below time scale 0.2; otherwise it uses the shared sound volume
				// times 0.4.
				jetSound.volume = 0f;
			}else{
				jetSound.volume = StaticScript.soundVol*0.4f;
			}
		}
	}
	
	void FixedUpdate () {
		if(StaticScript.kurtynaActive){
			Destroy(this.gameObject);
		}

		if(target.collider2D.enabled == false){
			if(czas == 0){
				czas = Time.time;
				offset = target.transform.position - transform.position;
			}
			// The delay in seconds is the squared offset over 5000; for example, an offset of 100
			// units gives 10000/5000 = 2 s.
			if(Time.time - czas > offset.sqrMagnitude/5000){
				Instantiate(explosion, new Vector3(transform.position.x,transform.position.y,explosion.transform.position.z), explosion.transform.rotation);
				Destroy(this.gameObject);
			}
		}
		
		if(target.collider2D.enabled == true){
			if((Physics2D.Linecast(transform.position,target.transform.position, -2305).collider).name == "Player"){
				Vector2 direction = target.transform.position - transform.position;
				float angle;
				if(StaticScript.beCoolCheat){
					float velMagnitude = target.rigidbody2D.velocity.sqrMagnitude/15f;
					// With the cheat flag, the aim jitters left or right by the player's squared
					// speed over 15 in degrees. Speed also grows by that amount over 2000 each
					// step, and the rocket explodes once speed passes 11.
					angle = Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg  + velMagnitude * (Random.value<0.5f ? 1 : -1);
					speed = speed + velMagnitude/2000f;
					if(speed>11f){
						Instantiate(explosion, new Vector3(transform.position.x,transform.position.y,explosion.transform.position.z), explosion.transform.rotation);
						Destroy(this.gameObject);
					}
				}else{
					angle = Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg;
				}
				// Aiming at angle - 180 points -right, the direction of travel, at the target;
				// turn/100 is the slerp fraction applied each step.
				transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.AngleAxis(angle - 180, Vector3.forward),turn/100);
				gameObject.GetComponent<SpriteRenderer>().sprite = rocketActive;
			}else{
				gameObject.GetComponent<SpriteRenderer>().sprite = rockerIdle;
			}
		}
		transform.position += -transform.right * speed/10;
	}
	
	void OnTriggerEnter2D(Collider2D hit){
		if(hit.gameObject.name == "rakieta(Clone)" || hit.gameObject.name == "beam" || hit.gameObject.name=="laser beam"){
			if(hit.gameObject.name == "rakieta(Clone)"){
				StaticScript.rocketsColidedAchiv = true;
			}
			Instantiate(explosion, new Vector3(transform.position.x,transform.position.y,explosion.transform.position.z), explosion.transform.rotation);
			Destroy(this.gameObject);
		}
		if(hit.gameObject.layer != 8){
			Instantiate(explosion, new Vector3(transform.position.x,transform.position.y,explosion.transform.position.z), explosion.transform.rotation);
			Destroy(this.gameObject);
		}
	}
}
