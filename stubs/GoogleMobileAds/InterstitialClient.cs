// A stand-in for the ad service: a request makes an ad ready at once, and showing it writes a
// line and uses it up.
using GoogleMobileAds.Api;
using UnityEngine;

namespace GoogleMobileAds.Common
{
	internal class InterstitialClient : IGoogleMobileAdsInterstitialClient
	{
		string adUnitId;
		bool loaded;

		public void CreateInterstitialAd (string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd (AdRequest request)
		{
			loaded = true;
		}

		public bool IsLoaded ()
		{
			return loaded;
		}

		public void ShowInterstitial ()
		{
			if (loaded) {
				Debug.Log ("interstitial shown: " + adUnitId);
			}
			loaded = false;
		}

		public void DestroyInterstitial ()
		{
			loaded = false;
		}
	}
}
