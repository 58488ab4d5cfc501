// A stand-in for the Google Mobile Ads plugin for Unity (GoogleMobileAds.Api), not the plugin: no network
// and no ad ids. LoadAd loads at once; Show prints that a blank interstitial shows once loaded.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api {
	public class AdRequest {
		public class Builder {
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs {
		public string Message;
	}

	public class InterstitialAd {
		bool loaded;
		public event EventHandler<EventArgs> AdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;

		/// <summary>
		/// adUnitId is ignored; the plugin requests ads for it.
		/// </summary>
		public InterstitialAd(string adUnitId) { }

		public void LoadAd(AdRequest request) {
			loaded = true;
			if (AdLoaded != null) AdLoaded(this, EventArgs.Empty);
		}

		public void Show() {
			if (loaded) Debug.Log("Google: a blank interstitial shows");
		}
	}
}
