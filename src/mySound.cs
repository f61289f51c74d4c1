/*
 * Keeps the game's shared audio clips in static fields and plays sounds by creating a GameObject
 * that carries its own AudioSource. loadClips fills the static fields from Resources. The two
 * playClip overloads and playClipDelay then attach a new source at the local origin of a given
 * parent, play it, and schedule that object's destruction unless it loops. Each returns the source
 * so the caller can adjust or stop it.
 */
using UnityEngine;

public class mySound : MonoBehaviour {

	public static AudioClip gameTheme;
	public static AudioClip gameThemeRage;
	public static AudioClip bounce;
	public static AudioClip burn;
	public static AudioClip canonShoot;
	public static AudioClip coin;
	public static AudioClip explosion;
	public static AudioClip familiada;
	public static AudioClip Go;
	public static AudioClip jump;
	public static AudioClip kill;
	public static AudioClip menuAction;
	public static AudioClip menuCancel;
	public static AudioClip menuClick;
	public static AudioClip menuCount;
	public static AudioClip menuMove;
	public static AudioClip menuPU;
	public static AudioClip menuSwish;
	public static AudioClip menuThud;
	public static AudioClip ring;
	public static AudioClip rocketEngine;
	public static AudioClip sand;
	public static AudioClip sawBreak;
	public static AudioClip footstep;
	public static AudioClip budzikClip;
	public static AudioClip ambientClip;
	public static AudioClip slowMotion;
	public static AudioClip boom;
	public static AudioClip riser; 
	public static AudioClip geyser; 
	public static AudioClip coinFloor; 
	public static AudioClip helmetLong; 
	public static AudioClip helmetShort; 
	public static AudioClip helmetBang; 
	public static AudioClip doorOpen; 
	public static AudioClip bathroom; 


	//=======================================================================================
	public static void loadClips(){
		// Only gameTheme is checked, so the whole block runs once while gameTheme stays set. If
		// the gameTheme resource fails to load, every later call loads all clips again.
		if (gameTheme == null) {
				// Resources.Load returns null for a missing asset, and the as cast gives null for
				// an asset that is not audio, so any of these fields can stay null.
				gameTheme = Resources.Load ("gameTheme") as AudioClip;
				gameThemeRage = Resources.Load ("gameThemeRage") as AudioClip;
				bounce = Resources.Load ("bounce") as AudioClip;
				burn = Resources.Load ("burn") as AudioClip;
				canonShoot = Resources.Load ("canonShoot") as AudioClip;
				coin = Resources.Load ("coin") as AudioClip;
				explosion = Resources.Load ("explosion") as AudioClip;
				familiada = Resources.Load ("familiada") as AudioClip;
				Go = Resources.Load ("Go") as AudioClip;
				jump = Resources.Load ("jump") as AudioClip;
				// Some fields load a resource whose name differs from the field, such as kill from
				// kill2, footstep from step and boom from menuBOom.
				kill = Resources.Load ("kill2") as AudioClip;
				menuAction = Resources.Load ("menuAction") as AudioClip;
				menuCancel = Resources.Load ("menuCancel") as AudioClip;
				menuClick = Resources.Load ("menuClick") as AudioClip;
				menuCount = Resources.Load ("menuCount") as AudioClip;
				menuMove = Resources.Load ("menuMove") as AudioClip;
				menuPU = Resources.Load ("menuPU") as AudioClip;
				menuSwish = Resources.Load ("menuSwish") as AudioClip;
				menuThud = Resources.Load ("menuThud") as AudioClip;
				ring = Resources.Load ("ring") as AudioClip;
				rocketEngine = Resources.Load ("rocketEngine") as AudioClip;
				sand = Resources.Load ("sand") as AudioClip;
				sawBreak = Resources.Load ("sawBreak") as AudioClip;
				footstep = Resources.Load ("step") as AudioClip;
				budzikClip = Resources.Load ("budzik") as AudioClip;
				ambientClip = Resources.Load ("ambient") as AudioClip;
				slowMotion = Resources.Load ("slowmotion") as AudioClip;
				boom = Resources.Load ("menuBOom") as AudioClip;
				riser = Resources.Load ("riser") as AudioClip;
				geyser = Resources.Load ("geyser") as AudioClip;
				coinFloor = Resources.Load ("coinFloor5") as AudioClip;
				helmetBang = Resources.Load ("helmetBang") as AudioClip;
				helmetLong = Resources.Load ("helmetLong") as AudioClip;
				helmetShort = Resources.Load ("helmetShort") as AudioClip;
				doorOpen = Resources.Load ("doorOpen") as AudioClip;
				bathroom = Resources.Load ("bathroom") as AudioClip;
		}
	}
	
	//=======================================================================================
	
	public static AudioSource playClip(AudioClip clip, Transform parent, float volume = 1, float pitch = 1, bool Loop = false, string customName = "audioClip" ){
			// create object
			GameObject audioClip = new GameObject(customName);
			// Parenting and then zeroing the local position puts the sound exactly on the parent.
			// A null parent leaves the object at the world origin.
			audioClip.transform.parent = parent;
			audioClip.transform.localPosition = new Vector3(0,0,0);

			// create audiosource component
			AudioSource source = audioClip.AddComponent<AudioSource>();


			// setup component
			source.clip = clip;
			source.Play();
			source.volume = volume;
			source.pitch = pitch;
			// A Doppler level of zero keeps the pitch steady while the parent moves.
			source.dopplerLevel = 0f;


			// set to loop or destroy after play
			if (Loop){
				// Looping sources are never destroyed here, so the caller must keep the returned
				// source and remove its GameObject.
				source.loop = true;
			}else{
				// The lifetime is divided by pitch because a higher pitch plays the clip faster. A
				// 2 second clip at pitch 2 is destroyed after 1 second. A null clip throws when
				// its length is read.
				Destroy(audioClip, clip.length / pitch);
			}


			return source;
			
	}
	

	//=======================================================================================
	//=======================================================================================
	
	public static AudioSource playClip(string resFile, Transform parent, float volume = 1, float pitch = 1, bool Loop = false, string customName = "audioClip" ){
		// create object
		GameObject audioClip = new GameObject(customName);
		audioClip.transform.parent = parent;
		audioClip.transform.localPosition = new Vector3(0,0,0);
		
		// create audiosource component
		AudioSource source = audioClip.AddComponent<AudioSource>();
		// Unlike the first overload, which takes a clip that is already loaded, such as one of the
		// static fields, this overload loads the clip by resource path on every call.
		source.clip = Resources.Load(resFile) as AudioClip;

		// setup component
		source.Play();
		source.volume = volume;
		source.pitch = pitch;
		source.dopplerLevel = 0f;
		
		
		// set to loop or destroy after play
		if (Loop){
			source.loop = true;
		}else{
			Destroy(audioClip, source.clip.length / pitch);
		}
		
		
		return source;
		
	}
	
	//=======================================================================================


		//=======================================================================================
	
	public static AudioSource playClipDelay(string resFile, Transform parent, float volume = 1, float pitch = 1, float delay = 1, bool Loop = false, string customName = "audioClip" ){
		// create object
		GameObject audioClip = new GameObject(customName);
		audioClip.transform.parent = parent;
		audioClip.transform.localPosition = new Vector3(0,0,0);
		
		// create audiosource component
		AudioSource source = audioClip.AddComponent<AudioSource>();
		// The Play call below takes its delay as a sample count at 44100 samples per second. A
		// delay of 1 becomes 44100 samples, and a delay of 0.5 becomes 22050 samples.
		source.clip = Resources.Load(resFile) as AudioClip;
		
		// setup component
		source.Play((ulong)(44100 * delay));
		source.volume = volume;
		source.pitch = pitch;
		source.dopplerLevel = 0f;
		
		
		// set to loop or destroy after play
		if (Loop){
			source.loop = true;
		}else{
			// The object waits for the delay plus the pitch-scaled clip length. A 3 second clip at
			// pitch 1 with a delay of 1 is removed after 4 seconds.
			Destroy(audioClip, source.clip.length / pitch + delay);
		}
		
		
		return source;
		
	}
	
	//=======================================================================================

}
