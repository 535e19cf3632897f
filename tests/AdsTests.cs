using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class AdsTests : Play
{
	static int Ads (string printed)
	{
		return Regex.Matches (printed, "log: interstitial shown: ").Count;
	}

	[Theory]
	[InlineData ("Arcade", typeof(Arcade), "lives", 0)]
	[InlineData ("Picky", typeof(Picky), "lives", 0)]
	[InlineData ("TimeTrial", typeof(TimeChallenge), "timer", 40.5f)]
	[InlineData ("IHateBananas", typeof(IHateBananas), "life", 0)]
	[InlineData ("IAteTooMuch", typeof(IAteTooMuch), "lives", 0)]
	public void DyingShowsOneInterstitialAndARetryOneMoreAfterTheReload (string scene, System.Type mode, string field, object end)
	{
		AdMobArcade.trigger = AdMobTooMuch.trigger = AdMobBananas.trigger = AdMobTime.trigger = false;
		Load (scene);
		Assert.Equal (0, Ads (Do ("wait 0.5")));
		mode.GetField (field).SetValue (null, end);
		Assert.Equal (1, Ads (Do ("wait 1")));
		string retry = Do ("tap retryButton", "wait 1.1");
		string reloaded = retry.Substring (retry.IndexOf ("scene: " + scene));
		Assert.Equal (1, Ads (reloaded));
	}

	[Fact]
	public void MenuShowsOneOnItsFirstVisitAndAfterArcadeOrPickyWasChosen ()
	{
		AdMobMenu.counter = 0;
		Loop.Load ("Menu");
		Assert.Equal ("sound: bgMusic\nlog: interstitial shown: menu", Do ("wait 1").Trim ().Replace ("\r", ""));
		Do ("tap picky", "wait 1");
		Loop.Load ("Menu");
		Assert.Equal (1, Ads (Do ("wait 1")));
		Do ("tap timeTrial", "wait 1");
		Loop.Load ("Menu");
		Assert.Equal (0, Ads (Do ("wait 1")));
	}
}
