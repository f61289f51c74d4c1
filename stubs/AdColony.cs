// Stand-in for the AdColony SDK (rewarded video ads): holds only what src/ calls. The ad service is not rebuilt: it
// answers as AdColony does when it has no video to offer. IsVideoAvailable is false unless a test's own call offers
// videos (AdColony.TestOfferVideo(true)). ShowVideoAd then plays one through at once and raises OnVideoFinished(true);
// with nothing on offer it raises OnVideoFinished(false), as AdColony does when an ad fails to play.
// ADCVideoZoneType is AdColony's zone-type enum (used by src/ADCVideoZone.cs).

/// <summary>AdColony's kinds of video zone.</summary>
public enum ADCVideoZoneType
{
	None
}

public static class AdColony
{
	/// <summary>AdColony's callback type: adWasShown is true when a video was played.</summary>
	public delegate void VideoFinishedDelegate(bool adWasShown);

	/// <summary>Raised when a video has finished playing (true) or could not be played (false).</summary>
	public static event VideoFinishedDelegate OnVideoFinished;

	private static bool videoOffered;

	/// <summary>Starts AdColony for an app and its zones. No service is reached, so there is nothing to do.</summary>
	public static void Configure(string appVersion, string appId, params string[] zoneIds)
	{
	}

	/// <summary>True when a video is ready in that zone: only after a test's own call offered videos.</summary>
	public static bool IsVideoAvailable(string zoneId)
	{
		// The zone is ignored in this stub, unlike AdColony, which reports readiness per zone.
		return videoOffered;
	}

	/// <summary>True when a video is ready in the default zone: only after a test's own call offered videos.</summary>
	public static bool IsVideoAvailable()
	{
		return videoOffered;
	}

	/// <summary>Plays a video of that zone. Raises OnVideoFinished(true) when one was on offer (it plays through
	/// at once), OnVideoFinished(false) otherwise. Returns whether a video was played.</summary>
	public static bool ShowVideoAd(string zoneId)
	{
		bool shown = videoOffered;
		VideoFinishedDelegate handler = OnVideoFinished;
		if (handler != null)
			handler(shown);
		return shown;
	}

	/// <summary>Only a test's own call: the ad network has videos to offer (true) in every zone, or none (false).
	/// The offer stands until the next call.</summary>
	public static void TestOfferVideo(bool available)
	{
		videoOffered = available;
	}
}
