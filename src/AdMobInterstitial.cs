using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Shared by the ad scripts: on Start it asks for one interstitial for adUnit. Once shown it is
/// used up, and the next one is asked for when the scene loads again.
/// </summary>
public class AdMobInterstitial : MonoBehaviour {

	public string adUnit;
	private InterstitialAd interstitial;

	void Start () {
		interstitial = new InterstitialAd (adUnit);
		interstitial.LoadAd (new AdRequest ());
	}

	// Shows the interstitial if it has loaded, and tells whether it did.
	protected bool Show () {
		if (interstitial.IsLoaded ()) {
			interstitial.Show ();
			return true;
		}
		return false;
	}
}
