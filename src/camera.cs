/*
 * Keeps an orthographic camera following the player inside a rectangle marked by the upLeft and
 * downRight objects, and adds parallax backgrounds, a speed-based zoom, a timed teleport glide and
 * a level-finish close-up. Start and resetCameraZoom read the saved zoom, clamp it, and derive
 * four limits that the camera centre may reach; FixedUpdate then tracks the player within them.
 * teleportCamera nearly freezes game time and hides the player while Update glides the camera by
 * real time, then restores time, player position and velocity. finishLevel and cameraFreeze only
 * set flags that FixedUpdate reads.
 */
using UnityEngine;

public class camera : MonoBehaviour {

	//used for camera spot definition
	public GameObject upLeft;
	public GameObject downRight;

	//variables for camera definition
	private float upLimit ;		//top end of map
	private float downLimit ;	//bottom end of map
	private float leftLimit ;	//left end of map
	private float rightLimit ;	//right end of map

	/// <summary>
	/// Half the view width in world units: orthographicSize is half the height, and multiplying by
	/// aspect gives half the width.
	/// </summary>
	private float horizontalSize ;
	private float positionUp ;	//up margin of the map
	private float positionDown ;	//down margin of the map
	private float positionLeft ;	//left margin of the map
	private float positionRight ;	//right margin of the map

	private float x ;			//X of the camera
	private float y ;			//Y of the camera

	private float xRef;			//smooth X
	private float cameraRef;	//smooth zoom

	public float dampTime = 0.05f;	//smooth camera
	public float zoomTime = 5.0f;	//smooth zoom

	private float camSize;

	private Vector3 velocity = Vector3.zero;
	#pragma warning disable 0414
	
	private GameObject player;
	private bool cameraStop;

	private bool finishedLevel;
	/// <summary>
	/// While set, Update lerps the camera from teleportStart to teleportTarget by real time.
	/// </summary>
	private bool teleport;
	private Vector3 teleportTarget;
	private Vector3 teleportStart;
	private float teleportDistance;
	private float teleportTime;
	private float timeScaleCopy;

	private float refCamera;

	private byte cameraType;
	private float cameraZoom;

	private Vector3 point;
	private Vector3 delta;
	private Vector3 destination;

	//parallax variables
	public GameObject tlo1;
	public GameObject tlo2;
	public GameObject tloPark;	
	
	private Vector2 otherTeleportPosition;
	private Vector2 playerVelocity; 
	
	private bool solidBG;
	
	void Start () {
		//solid background option
		if (PlayerPrefs.GetInt("backgroundSolid")==1) {//destroy unnecessary bg elements
			if (tlo1) Destroy (tlo1);
			if (tlo2) Destroy (tlo2);
			if (tloPark) Destroy (tloPark);

			GameObject getObj;
			getObj = GameObject.Find("zzTlo1");
			if (getObj) Destroy (getObj);
			getObj = GameObject.Find("bg_sky");
			if (getObj) Destroy (getObj);

			camera.backgroundColor=new Color(PlayerPrefs.GetFloat("bgSolidR")*2f,PlayerPrefs.GetFloat("bgSolidG")*2f,PlayerPrefs.GetFloat("bgSolidB")*2f);
			solidBG=true;
		}
		
		// The saved zoom is clamped to 10.2–30; a missing key reads as 0 and so lands on 10.2.
		Camera.main.orthographicSize = PlayerPrefs.GetFloat ("cameraZoom");
		if (Camera.main.orthographicSize > 30) Camera.main.orthographicSize = 30;
		if (Camera.main.orthographicSize < 10.2f) Camera.main.orthographicSize = 10.2f;


		horizontalSize = camera.orthographicSize* camera.aspect;

		 positionLeft = upLeft.transform.position.x ;
		 positionRight = downRight.transform.position.x ;
		 positionUp = upLeft.transform.position.y ;
		 positionDown = downRight.transform.position.y ;

		//calculate camera zone
		upLimit = positionUp - camera.orthographicSize;
		leftLimit = positionLeft + horizontalSize;
		downLimit = positionDown + camera.orthographicSize;
		rightLimit = positionRight - horizontalSize;

		// When the map is narrower than the view, both limits meet at its centre: with half width
		// 18.13 and edges at -10 and 10, the limits are 8.13 and -8.13, diff is 8.13, and both
		// become 0.
		if (leftLimit > rightLimit) {
			float diff = (leftLimit - rightLimit) / 2;
			leftLimit -= diff;
			rightLimit += diff;
		}
		
		if (downLimit > upLimit) {
			float diff = (downLimit - upLimit) / 2;
			downLimit -= diff;
			upLimit += diff;
		}

		//set camera on player position
		player = GameObject.Find("Player");
		// The starting position is clamped into the zone, unlike FixedUpdate, which keeps the last
		// in-range coordinate.
		x = player.transform.position.x;
		y = player.transform.position.y;
		if (x < leftLimit) x = leftLimit;
		if (x > rightLimit) x = rightLimit;
		if (y < downLimit) y = downLimit;
		if (y > upLimit) y = upLimit;
		transform.position = new Vector3(x,y,-10f);

		// The base size that FixedUpdate's speed zoom grows from.
		camSize = camera.orthographicSize;
	}

	void Update () {
		if (teleport) {
			// Real time is used because timeScale is near zero during the glide; completion
			// reaches 1 after teleportDistance/10 seconds.
			float getCompletion =(Time.realtimeSinceStartup-teleportTime)*(10f/teleportDistance);
			transform.position = Vector3.Lerp(teleportStart,teleportTarget,getCompletion);
			if (getCompletion>1f) {//teleport done
				Time.timeScale=timeScaleCopy;
				teleport=false;
				// The player reappears at the unclamped destination, not at the clamped camera
				// target.
				player.transform.position = new Vector3(otherTeleportPosition.x,otherTeleportPosition.y,0f);
				player.GetComponent<move>().getNewTrail();
				player.rigidbody2D.velocity = playerVelocity;
				playerVelocity=Vector2.zero;
				// x and y are synced so that FixedUpdate does not pull the camera back toward its
				// pre-teleport coordinates.
				x=teleportTarget.x;
				y=teleportTarget.y;
			}
		}

		if (!solidBG) {
			// Layers move at 1/6, 1/3 and 1/10 of the camera position, and tlo2 also drifts 0.5
			// units per second since level load.
			if (tlo1 != null) tlo1.transform.position = new Vector3(transform.position.x/6f,transform.position.y/6f,tlo1.transform.position.z);
			if (tlo2 != null) tlo2.transform.position = new Vector3(transform.position.x/3f+Time.timeSinceLevelLoad/2f,transform.position.y/3f,tlo2.transform.position.z);
			if (tloPark != null) tloPark.transform.position = new Vector3(transform.position.x/10f,transform.position.y/10f,tloPark.transform.position.z);
		}
	}

	void FixedUpdate () {
		if (finishedLevel) {
			transform.rotation = Quaternion.identity;
			
			// zoomTime/10 gives the close-up a tenth of the normal smoothing time, for example 0.5
			// s with the default of 5.
			camera.orthographicSize = Mathf.SmoothDamp( camera.orthographicSize , 1.7f , ref refCamera , zoomTime/10 );
			
			// A scale x of exactly 1 is mirrored to -1; the camera then targets a point 1.7 right
			// of and 0.7 above the player.
			if (player.transform.localScale.x == 1) player.transform.localScale = new Vector3(-1f,1f,1f);
			destination = new Vector3(player.transform.position.x+1.7f , player.transform.position.y+0.7f,-10f);
			transform.position = Vector3.SmoothDamp(transform.position, destination, ref velocity, dampTime);
			return;
		}

		// While StaticScript.kurtynaActive is set, the camera neither follows nor zooms.
		if (StaticScript.kurtynaActive) return;

		if (!cameraStop) {
			// Each axis copies the player only while it is inside that axis's limits; outside
			// them, x or y keeps its last in-range value, so the view stops near the map edge.
			if (player.transform.position.x >= leftLimit) {
				if (player.transform.position.x <= rightLimit) x = player.transform.position.x;
			}
			if (player.transform.position.y >= downLimit) {
				if (player.transform.position.y <= upLimit) y = player.transform.position.y;
			}						
		}
		
		// Only x is smoothed; y jumps straight to its target.
		transform.position = new Vector3 (Mathf.SmoothDamp (transform.position.x, x + Time.smoothDeltaTime, ref xRef, dampTime), y, -10);
		
		// The zoom widens with speed squared: a velocity of 20 adds 400/1000 = 0.4 to camSize.
		camera.orthographicSize = Mathf.SmoothDamp (camera.orthographicSize, camSize + player.rigidbody2D.velocity.sqrMagnitude/1000 , ref cameraRef , zoomTime);
	
	}
	
	private void teleportCamera (Vector3 teleportEnd) {
		// The velocity is saved here and given back when the glide ends.
		playerVelocity = player.rigidbody2D.velocity;
		
		float posX = teleportEnd.x;
		float posY = teleportEnd.y;

		otherTeleportPosition = teleportEnd;

		if (posX < leftLimit) posX = leftLimit;
		if (posX > rightLimit) posX = rightLimit;
		if (posY < downLimit) posY = downLimit;
		if (posY > upLimit) posY = upLimit;
		teleportTarget = new Vector3(posX,posY,-10f);
		teleportStart = transform.position;
		// Dividing by 15 and flooring at 2 bounds the glide: 60 units gives 4 and 0.4 s, while
		// anything under 30 units takes 0.2 s.
		teleportDistance = Vector2.Distance(teleportStart,teleportTarget)/15;
		if (teleportDistance < 2) teleportDistance = 2;
		
		player.GetComponent<move>().looseTrail();
		// The player is parked far below the zone so that it is out of view during the glide.
		player.transform.position = new Vector3(0f,downLimit-10000f,0f);
		
		teleport = true;
		teleportTime = Time.realtimeSinceStartup;
		// Only a scale above 0.2 is saved, so a second call while time is already near-frozen
		// keeps the earlier value.
		if (Time.timeScale>0.2f) timeScaleCopy = Time.timeScale;
		Time.timeScale = 0.000001f;
	}

	private void finishLevel () {
		finishedLevel = true;
	}

	private void cameraFreeze () {
		cameraStop = true;
	}

	/// <summary>
	/// Repeats Start's zoom, limit and placement steps but reuses the map edges cached in Start, so
	/// Start must have run first.
	/// </summary>
	private void resetCameraZoom () {
		Camera.main.orthographicSize = PlayerPrefs.GetFloat ("cameraZoom");
		if (Camera.main.orthographicSize > 30) Camera.main.orthographicSize = 30;
		if (Camera.main.orthographicSize < 10.2f) Camera.main.orthographicSize = 10.2f;

		horizontalSize = camera.orthographicSize* camera.aspect;

		//calculate camera zone
		upLimit = positionUp - camera.orthographicSize;
		leftLimit = positionLeft + horizontalSize;
		downLimit = positionDown + camera.orthographicSize;
		rightLimit = positionRight - horizontalSize;

		if (leftLimit > rightLimit) {
			float diff = (leftLimit - rightLimit) / 2;
			leftLimit -= diff;
			rightLimit += diff;
		}
		
		if (downLimit > upLimit) {
			float diff = (downLimit - upLimit) / 2;
			downLimit -= diff;
			upLimit += diff;
		}

		//set camera on player position
		player = GameObject.Find("Player");
		x = player.transform.position.x;
		y = player.transform.position.y;
		if (x < leftLimit) x = leftLimit;
		if (x > rightLimit) x = rightLimit;
		if (y < downLimit) y = downLimit;
		if (y > upLimit) y = upLimit;
		transform.position = new Vector3(x,y,-10f);
		
		camSize = camera.orthographicSize;
	}
}
