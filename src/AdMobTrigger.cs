using UnityEngine;

/// <summary>
/// The ad scripts of the modes, each with a trigger of its own that retry, pause and death set.
/// The trigger stays set until an interstitial has been shown.
/// </summary>
public class AdMobTrigger<T> : AdMobInterstitial {

	public static bool trigger;

	void Update () {
		if (trigger && Show ()) {
			trigger = false;
		}
	}
}
