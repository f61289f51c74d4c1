using UnityEngine;

public class cameraMenuScale : MonoBehaviour {

	//used for camera spot definition
	public GameObject upLeft;
	public GameObject downRight;

	//variables for camera definition
	private float upLimit ;		//top end of map
	private float downLimit ;	//bottom end of map
	private float leftLimit ;	//left end of map
	private float rightLimit ;	//right end of map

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
	#pragma warning disable 0414
	
	private GameObject player;
	private bool cameraStop;
	
	private bool finishedLevel;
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
	
	
	void Start () {
		
		
		// PlayerPrefs.GetFloat returns 0 when the key is missing, so a fresh install starts at the
		// lower clamp of 10.2.
		Camera.main.orthographicSize = PlayerPrefs.GetFloat ("cameraZoom");
		if (Camera.main.orthographicSize > 30) Camera.main.orthographicSize = 30;
		if (Camera.main.orthographicSize < 10.2f) Camera.main.orthographicSize = 10.2f;
		
		
		// Computed only here, so FixedUpdate keeps using the width from the zoom at start.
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

		// If the map is narrower than the view, the limits cross and both move to their midpoint,
		// e.g. left 12, right 8 gives diff 2 and both become 10, which centres the camera.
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
		// Clamp the start position into the zone so the first frame shows no space outside the
		// map.
		if (x < leftLimit) x = leftLimit;
		if (x > rightLimit) x = rightLimit;
		if (y < downLimit) y = downLimit;
		if (y > upLimit) y = upLimit;
		transform.position = new Vector3(x,y,-10f);
		
		camSize = camera.orthographicSize;
	}
	
	void FixedUpdate () {

		// Recomputed every step so moving corner markers move the zone with them.
		positionLeft = upLeft.transform.position.x ;
		positionRight = downRight.transform.position.x ;
		positionUp = upLeft.transform.position.y ;
		positionDown = downRight.transform.position.y ;
		
		//calculate camera zone
		upLimit = positionUp - camera.orthographicSize;
		leftLimit = positionLeft + horizontalSize;
		downLimit = positionDown + camera.orthographicSize;
		rightLimit = positionRight - horizontalSize;
		 
		// Parallax layers follow at a sixth and a third of the camera position, e.g. camera x 12
		// puts tlo1 at 2 and tlo2 at 4; their z is kept.
		if (tlo1 != null) tlo1.transform.position = new Vector3(transform.position.x/6f,transform.position.y/6f,tlo1.transform.position.z);
		if (tlo2 != null) tlo2.transform.position = new Vector3(transform.position.x/3f,transform.position.y/3f,tlo2.transform.position.z);
		
		// The target only changes while the player is inside the limits, so the camera holds at
		// the last in-range value near an edge.
		if (!cameraStop) {
			if (player.transform.position.x >= leftLimit) {
				if (player.transform.position.x <= rightLimit) x = player.transform.position.x;
			}
			if (player.transform.position.y >= downLimit) {
				if (player.transform.position.y <= upLimit) y = player.transform.position.y;
			}						
		}
		
		// Only x is damped; y jumps straight to its target.
		transform.position = new Vector3 (Mathf.SmoothDamp (transform.position.x, x + Time.smoothDeltaTime, ref xRef, dampTime), y, -10);
	}
}
