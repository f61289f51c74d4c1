/*
 * Static wrapper around the AdColony plugin. adColonyInit configures either the free or the paid
 * app and zone, and isVideoAvailable and playVideo pick the zone from StaticScript.isAppFree.
 * videoIsActive stays true from playVideo until the finished callback clears it.
 */
using UnityEngine;

public class adColonyScript : MonoBehaviour {

	public static bool videoIsActive;

	public static void adColonyInit(bool isFree)
	{
		if(isFree)
			AdColony.Configure("version:1.0,store:google", "YOUR_ADCOLONY_FREE_APP_ID", "YOUR_ADCOLONY_FREE_ZONE_ID");
		else
		{
			AdColony.Configure("version:1.0,store:google", "YOUR_ADCOLONY_PAID_APP_ID", "YOUR_ADCOLONY_PAID_ZONE_ID");
		}
		
		// Use this event to determine whether an ad was shown or skipped
		AdColony.OnVideoFinished += onVideoFinished;		
	}
	
	public static bool isVideoAvailable()
	{
		if(StaticScript.isAppFree)
		{
			if(AdColony.IsVideoAvailable("YOUR_ADCOLONY_FREE_ZONE_ID") == true)
				return true;
		}
		else
		{
			if(AdColony.IsVideoAvailable("YOUR_ADCOLONY_PAID_ZONE_ID") == true)
				return true;
		}
		return false;
			
	}

	public static void playVideo()
	{
		AdColony.OnVideoFinished += onVideoFinished;
		videoIsActive = true;
		
		// Show rewarded ad
		if(StaticScript.isAppFree)
			AdColony.ShowVideoAd("YOUR_ADCOLONY_FREE_ZONE_ID");
		else
			AdColony.ShowVideoAd("YOUR_ADCOLONY_PAID_ZONE_ID");
	}
	
	/// <summary>
	/// Runs whether the ad was shown or skipped; it clears the flag and unsubscribes itself.
	/// </summary>
	static void onVideoFinished(bool adWasShown)
	{
		videoIsActive = false;
		AdColony.OnVideoFinished -= onVideoFinished;
	}
}
