// Stand-in for the Chartboost SDK (interstitial ads, namespace ChartboostSDK): holds only what src/ calls. The ad
// service is not rebuilt: it answers as Chartboost does when it has no ad to offer. cacheInterstitial asks for an ad
// and none comes, so hasInterstitial stays false, unless a test's own call caches one
// (Chartboost.TestCacheInterstitial(location)). showInterstitial of a cached ad shows it (isImpressionVisible true;
// the ad is used up) and does nothing when none is cached. A test's own call Chartboost.TestDismiss() closes the shown
// ad and raises didDismissInterstitial with its location.
using System;
using System.Collections.Generic;

namespace ChartboostSDK
{
	/// <summary>A named place in the game where an ad may be shown.</summary>
	public sealed class CBLocation
	{
		/// <summary>
		/// Only Default exists in this stub; the Chartboost SDK also has other named locations.
		/// </summary>
		public static readonly CBLocation Default = new CBLocation();

		private CBLocation()
		{
		}
	}

	public static class Chartboost
	{
		/// <summary>Raised when the shown interstitial is closed.</summary>
		public static event Action<CBLocation> didDismissInterstitial;

		private static HashSet<CBLocation> cached = new HashSet<CBLocation>();
		private static CBLocation visibleLocation;

		/// <summary>Asks the network for an interstitial for that location; it has none to give.</summary>
		public static void cacheInterstitial(CBLocation location)
		{
		}

		/// <summary>True when an interstitial is cached for that location (only after a test's own call).</summary>
		public static bool hasInterstitial(CBLocation location)
		{
			return cached.Contains(location);
		}

		/// <summary>Shows the interstitial cached for that location, if any; it is used up.</summary>
		public static void showInterstitial(CBLocation location)
		{
			if (visibleLocation != null || !cached.Remove(location))
				return;
			visibleLocation = location;
		}

		/// <summary>True while an interstitial is shown.</summary>
		public static bool isImpressionVisible()
		{
			return visibleLocation != null;
		}

		/// <summary>Only a test's own call: an interstitial arrives and is cached for that location.</summary>
		public static void TestCacheInterstitial(CBLocation location)
		{
			cached.Add(location);
		}

		/// <summary>Only a test's own call: the player closes the shown interstitial, which raises
		/// didDismissInterstitial. Does nothing when none is shown.</summary>
		public static void TestDismiss()
		{
			CBLocation location = visibleLocation;
			if (location == null)
				return;
			visibleLocation = null;
			Action<CBLocation> handler = didDismissInterstitial;
			if (handler != null)
				handler(location);
		}
	}
}
