using UnityEngine;

/// <summary>
/// Shows the menu's interstitial while counter is 0, which it is on the first visit and after
/// Arcade or Picky was chosen.
/// </summary>
public class AdMobMenu : AdMobInterstitial {

	public static int counter;

	void Update () {
		if (counter == 0 && Show ()) {
			counter++;
		}
	}
}
