using UnityEngine;

/// <summary>
/// Arena state machine on step: 0 idle, 1 fade to black and lock, 2 fade in and start timing, 3
/// wait for the goal, 10 fade to black and unlock, 15 fade in, 30 done.
/// </summary>
public class cubeArea : MonoBehaviour {
	byte step = 0;
	public byte movePlayer = 0;
	float timer;
	public GUITexture flashGUI;
	public GameObject Gates;
	public GameObject Areas;
	public GameObject gate1, gate2, gate3, gate4, trap;
	public float timeLimit;
	public GameObject[] checks;
	bool completed = false;
	GameObject player;
	// Use this for initialization
	void Start () {
		trap.SetActive(false);
		player = GameObject.Find("Player");
	}

	// Update is called once per frame
	void Update () {
		switch(step){
		/// START - Blokuje drogi, tworzy wyposażenie itp. przy wejściu
		case(1):	flashGUI.color += new Color(0,0,0,0.08f);
					// Alpha rises 0.08 per frame, so the screen is fully dark after about 13
					// frames. Every change below happens while it is dark.
					if(flashGUI.color.a>1){
						foreach (Transform childTransform in Gates.transform){
						childTransform.gameObject.SetActive(true);}
						foreach (Transform childTransform in Areas.transform){
						// Every other area goes back to step 0 so it can be entered again.
						if(childTransform.name!=gameObject.name)
						childTransform.GetComponent<cubeArea>().resetArea();}
						// A completed arena skips the trap and only reopens one random pair of
						// gates.
						if(completed){step = 15;
							if(Random.Range(0,10)>=5){gate1.SetActive(false);gate2.SetActive(false);}
							else {gate3.SetActive(false);gate4.SetActive(false);}}
						else {
							step = 2;
							trap.SetActive(true);
							// Each movePlayer value snaps the player to fixed spots inside its
							// arena. A rainbow trail that exists is destroyed and a new one is
							// requested.
							switch(movePlayer){
							case(1):
							if(movePlayer==1){
								if(player.transform.position.x<-212.244f)player.transform.position = new Vector3(-212.244f,150.2677f,player.transform.position.z);
								else if(player.transform.position.x>-158.1231f)player.transform.position = new Vector3(-158.1231f,150.2677f,player.transform.position.z);
								else player.transform.position = new Vector3(player.transform.position.x,150.2677f,player.transform.position.z);
							}GameObject rainbow = GameObject.Find("rainbow(Clone)");
							if(rainbow){
								Destroy(rainbow);
								player.GetComponent<move>().getNewTrail();							
							}break;
							case(2):
							if(player.transform.position.x<54.55401f)
								player.transform.position = new Vector3(30.01678f,142.9575f,player.transform.position.z);
							else player.transform.position = new Vector3(73.49974f,142.9575f,player.transform.position.z);
								GameObject rainbow2 = GameObject.Find("rainbow(Clone)");
							if(rainbow2){
								Destroy(rainbow2);
								player.GetComponent<move>().getNewTrail();							
							}break;
							case(3):
							if(player.transform.position.x<-305.7368f)
								player.transform.position = new Vector3(-314.5f,142.9575f,player.transform.position.z);
							else player.transform.position = new Vector3(-295.8658f,142.9575f,player.transform.position.z);
								GameObject rainbow3 = GameObject.Find("rainbow(Clone)");
							if(rainbow3){
								Destroy(rainbow3);
								player.GetComponent<move>().getNewTrail();							
							}break;}
					}}break;
		/// END - Blokuje drogi, tworzy wyposażenie itp. przy wejściu
		/// START - Odsuwa czarny ekran, zaczyna odliczanie limitu czasu
		case(2):	flashGUI.color -= new Color(0,0,0,0.03f);
					// The fade-in drops 0.03 per frame, about 34 frames, and then the time limit
					// starts counting.
					if(flashGUI.color.a<0){step = 3;
					timer = Time.timeSinceLevelLoad;}break;
		/// END - Odsuwa czarny ekran, zaczyna odliczanie limitu czasu
		/// START - Sprawdza czy skończyło się odliczanie czasu
		case(3):	if(timeLimit>0){if(Time.timeSinceLevelLoad - timer>timeLimit){step = 10;}completed = true;}
					else {byte checksCompleted = 0;foreach (GameObject check in checks){if(check.activeSelf)checksCompleted++;}
					if(checksCompleted==checks.Length)step = 10;completed = true;}break;
		/// END - Sprawdza czy skończyło się odliczanie czasu
		/// START - Odbezpiecza drogi, chowa wyposażenie, wyłącza prędkość rzutu i przenosi gracza +
		/// przesuwa checka podróży nie możliwych
		case(10):	flashGUI.color += new Color(0,0,0,0.08f);
					if(flashGUI.color.a>1){
						trap.SetActive(false);
						player.GetComponent<move>().inFanCancel();
						foreach (GameObject check in checks){check.SetActive(false);}
						Camera.main.transform.rotation = Quaternion.identity;
						if(Random.Range(0,10)>=5){gate1.SetActive(false);gate2.SetActive(false);}
						else {gate3.SetActive(false);gate4.SetActive(false);}
						// impossibruCheck moves one unit along z each time an arena finishes.
						GameObject.Find("impossibruCheck").transform.position += new Vector3(0,0,1);
						step = 15;
					}break;
		/// END - Odbezpiecza drogi, chowa wyposażenie, wyłącza prędkość rzutu i przenosi gracza +
		/// przesuwa checka podróży nie możliwych
		/// START - Czeka 
		case(15): 	flashGUI.color -= new Color(0,0,0,0.03f);
					if(flashGUI.color.a<0){step = 30;}break;
		/// END - Czeka 
		}
	}
	/// <summary>
	/// Any trigger entry starts the sequence, but only from idle, so re-entering mid-sequence does
	/// nothing.
	/// </summary>
	void OnTriggerEnter2D(Collider2D hit) {
		if(step==0)step = 1;
	}
	/// <summary>
	/// Other areas call this on entry. It returns this area to idle even after completion, so it
	/// can run again.
	/// </summary>
	void resetArea(){
		step = 0;}
}
