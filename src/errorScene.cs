using UnityEngine;

public class errorScene : MonoBehaviour {
	public GameObject errorText;
	// Use this for initialization
	void Start () {
		errorText.guiText.text = StaticScript.applicationError;
		// A twentieth of screen width, so 800 px wide gives size 40.
		errorText.guiText.fontSize = Screen.width/20;
	}
	
	// Update is called once per frame
	void Update () {if(Input.touchCount>0 || Input.anyKeyDown)Application.Quit();
	}
}
