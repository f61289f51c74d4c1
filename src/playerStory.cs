/*
 * Plays the footstep clip at the global sound volume on a new, unparented object and destroys it
 * after the clip's length. It needs mySound.loadClips to have run first.
 */
using UnityEngine;

public class playerStory : MonoBehaviour {

	
	public void footStep() {
		GameObject audioClip = new GameObject();
		audioClip.transform.localPosition = new Vector3(0, 0, 0);

		// create audiosource component
		AudioSource source = audioClip.AddComponent<AudioSource>();


		// setup component
		source.clip = mySound.footstep;
		source.Play();
		source.volume = StaticScript.soundVol;
		Destroy(audioClip, source.clip.length);
	}

}
