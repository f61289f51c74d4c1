/*
 * Animates a coin bouncing on a sine wave, with a shadow that fades and shrinks as it rises and a
 * sound once per bounce. Start picks the mode from the loaded level name and randomises the
 * motion; in cutscene3, coins past a world x threshold instead swing down and sideways and play a
 * swish.
 */
using System;
using UnityEngine;

public class bouncyCoin : MonoBehaviour
{
	public GameObject shadow;
	public float altitude = 1f;
	public float speed = 5f;
	public float rotationSpeed = 5f;
	public float offset;

	private float rand;
	private bool doKanalu;
	private bool coinPlayed = false;
	private AudioSource coinBoing;
	private bool onStreet = false;

	
	void Start ()
	{
		if (Application.loadedLevelName == "cutscene2")
			onStreet = true;

		if (GetComponent<AudioSource>())
			coinBoing = GetComponent<AudioSource>();
		
		if(Application.loadedLevelName == "cutscene3") {
			doKanalu= true;
			rotationSpeed *= (0.5f + UnityEngine.Random.value);
			altitude *= (0.5f + UnityEngine.Random.value/2);
		}
		else {
			// rand in 0..1 shifts the phase; speed and altitude scale by 0.5..1 and rotationSpeed
			// by 0.5..1.5, so coins don't bounce in unison.
			rand = UnityEngine.Random.value;
			speed *= (0.5f + UnityEngine.Random.value/2);
			rotationSpeed *= (0.5f + UnityEngine.Random.value);
			altitude *= (0.5f + UnityEngine.Random.value/2);
		}
	}
	
	void Update ()
	{
		if(!doKanalu) {
			// The absolute sine gives a 0..1 height that touches 0 on each bounce; at y = 0 the
			// shadow has alpha 0.5 and scale (0.7, 1), at y = 1 it vanishes.
			var y = Mathf.Abs((float) Math.Sin((Time.time+rand) * speed));
			transform.Rotate(new Vector3(0, 0, 0.1f), rotationSpeed);
			transform.localPosition = new Vector3(0, y*altitude, 0);	
			shadow.GetComponent<SpriteRenderer>().color = new Color(0,0,0,(1-y)*0.5f);
			shadow.transform.localScale = new Vector2((1-y) * 0.7f, (1-y));
			// coinPlayed latches the sound: it plays once as the coin nears the ground (y < 0.1)
			// and re-arms only after it rises past 0.9. Volume halves at world x = 4.
			if(y < 0.1f && !this.coinPlayed) {
				if( (coinBoing)) playCoin(StaticScript.soundVol * (1 - Mathf.Abs(transform.position.x)/8), UnityEngine.Random.value + 0.5f);
				this.coinPlayed = true;
			}
			else if(y > 0.9f)
			{
				this.coinPlayed = false;
			}
		}
		else {
			if(transform.position.x > 2.1524f) {
				var x = Mathf.Sin((Time.timeSinceLevelLoad+offset) * speed);
				shadow.SetActive(false);
				// Signed sine: the positive half lifts the coin, the negative half drops it and
				// shifts it left, e.g. x = -0.5 gives (-1.5, -0.5 times altitude).
				if (x > 0)
					transform.localPosition = new Vector3(0, x*altitude, 0);
				else
					transform.localPosition = new Vector3(x*3, x*altitude, 0);


				// This branch never clears coinPlayed, so the swish plays once until the other
				// branch re-arms it.
				if(x < 0.1f && !this.coinPlayed) {
					mySound.playClip(mySound.menuSwish, transform, StaticScript.soundVol * (1 - Mathf.Abs(transform.position.x)/6), UnityEngine.Random.value + 1, false , "audioClip");
					this.coinPlayed = true;
				}
			}
			else {
				var y = Mathf.Abs((float) Math.Sin((Time.timeSinceLevelLoad+offset) * speed));
				shadow.GetComponent<SpriteRenderer>().color = new Color(0,0,0,(1-y)*0.5f);
				shadow.transform.localScale = new Vector2((1-y) * 0.7f, (1-y));
				transform.localPosition = new Vector3(0, y*altitude, 0);	

				if(y < 0.1f && !this.coinPlayed) {
					if( (coinBoing)) playCoin(StaticScript.soundVol * (1 - Mathf.Abs(transform.position.x)/8), UnityEngine.Random.value + 0.5f);
					this.coinPlayed = true;
				}
				else if(y > 0.9f)
				{
					this.coinPlayed = false;
				}
			}
			transform.Rotate(new Vector3(0, 0, 0.1f), rotationSpeed);			
		}
	}
	public void playCoin (float volume = 1, float pitch = 1)
	{
				// On the street after 5 s the volume argument is ignored; volume peaks at world x
				// = -3 and halves at -1.5 or -4.5.
				if(onStreet && Time.timeSinceLevelLoad > 5.0f) {
			coinBoing.time = 0;
			coinBoing.volume = (1f - Mathf.Abs(transform.position.x + 3f)/3f) ;
			coinBoing.pitch = pitch;
			coinBoing.Play();
		}
		else {
			coinBoing.time = 0;
			coinBoing.volume = volume;
			coinBoing.pitch = pitch;
			coinBoing.Play();
		}
	}
}
