// A stand-in for the ad plugin: a full-screen ad, driven through its platform client.
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
	public class InterstitialAd
	{
		IGoogleMobileAdsInterstitialClient client = new InterstitialClient ();

		public InterstitialAd (string adUnitId)
		{
			client.CreateInterstitialAd (adUnitId);
		}

		public void LoadAd (AdRequest request)
		{
			client.LoadAd (request);
		}

		public bool IsLoaded ()
		{
			return client.IsLoaded ();
		}

		public void Show ()
		{
			client.ShowInterstitial ();
		}
	}
}
