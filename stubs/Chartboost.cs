// A stand-in for the Chartboost SDK for Unity (ChartboostSDK), not the SDK: no network and no ad ids.
// cacheInterstitial caches at once; showInterstitial prints that a blank ad shows.
using System;
using UnityEngine;

namespace ChartboostSDK {
	public class CBLocation {
		public static readonly CBLocation Default = new CBLocation();
	}

	public enum CBImpressionError { Internal }

	public static class Chartboost {
		public static event Action<CBLocation> didCacheInterstitial, didDisplayInterstitial;
		/// <summary>
		/// Never raised here; the SDK raises it on failure.
		/// </summary>
		public static event Action<CBLocation, CBImpressionError> didFailToLoadInterstitial;

		public static void cacheInterstitial(CBLocation location) {
			if (didCacheInterstitial != null) didCacheInterstitial(location);
		}

		public static void showInterstitial(CBLocation location) {
			Debug.Log("Chartboost: a blank interstitial shows");
			if (didDisplayInterstitial != null) didDisplayInterstitial(location);
		}
	}
}
