/*
 * Static wrappers around the Chartboost SDK for caching, showing and checking a default-location
 * interstitial.
 */
using UnityEngine;

public class chartBoostScript : MonoBehaviour {
	
	
	public static bool interstitialIsActive;
	public static float adTimer;
	
	public static void cacheMyInterstitial () {
		ChartboostSDK.Chartboost.cacheInterstitial( ChartboostSDK.CBLocation.Default );
	}
	
	public static void playMyInterstitial () {
		// adTimer is set to 300 real seconds after the show.
		adTimer = Time.realtimeSinceStartup+300;
		interstitialIsActive=true;
		// The handler is added for each show and removed when it fires, so it runs once per
		// dismissal.
		ChartboostSDK.Chartboost.didDismissInterstitial += didDismissInterstitial;
		ChartboostSDK.Chartboost.showInterstitial( ChartboostSDK.CBLocation.Default );
	}
	
	private static void didDismissInterstitial(ChartboostSDK.CBLocation location) {
		interstitialIsActive=false;
		ChartboostSDK.Chartboost.didDismissInterstitial -= didDismissInterstitial;
		// The next interstitial is cached right after a dismissal.
		ChartboostSDK.Chartboost.cacheInterstitial( ChartboostSDK.CBLocation.Default );
	}
	
	public static bool isMyInterstitialPlaying () {
		return ChartboostSDK.Chartboost.isImpressionVisible();
	}
	
	public static bool isMyInterstitialReady () {
		return ChartboostSDK.Chartboost.hasInterstitial( ChartboostSDK.CBLocation.Default );
	}
}
