/*
 * Covers the splash, the menu and the rules screens. Scene changes are read from the "scene: X"
 * lines the host prints. The cases check how long each load takes, where the panel slides, the
 * "Sounds" PlayerPrefs key, the link and quit buttons, and the fade objects.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void SplashSwitchesSoundOnAndLoadsTheMenuAfterThreeAndAHalfSeconds ()
	{
		// Sounds is set to 0 only after Host.Start. Even so, it reads 1 again at 3.4 s, before the
		// menu loads at 3.5 s.
		Host.Start ();
		PlayerPrefs.SetInt ("Sounds", 0);
		Assert.DoesNotContain ("scene: Menu", Do ("wait 3.4"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Sounds"));
		Assert.Contains ("scene: Menu", Do ("wait 0.1"));
	}

	[Fact]
	public void PanelSlidesToTheChosenButtonPosition ()
	{
		Load ("Menu");
		Do ("tap scoreButton", "wait 2");
		// The panel's x, compared to one decimal place: -20 for scores, 20 for start, and 0 after
		// coming back.
		Assert.Equal (-20, At ("menu").x, 1);
		Do ("tap backButton", "tap startButton", "wait 2");
		Assert.Equal (20, At ("menu").x, 1);
		Do ("tap backButton2", "wait 2");
		Assert.Equal (0, At ("menu").x, 1);
	}

	[Theory]
	[InlineData ("arcade", "ArcadeRules", true)]
	[InlineData ("picky", "PickyRules", true)]
	[InlineData ("timeTrial", "TimeTrialRules", false)]
	[InlineData ("iHateBananas", "Bananasrules", false)]
	[InlineData ("streak", "IAteTooMuchRules", false)]
	public void ModeButtonFadesOutAndLoadsItsRulesASecondLater (string button, string rules, bool resetsAdCounter)
	{
		// The counter starts at 5. Only arcade and picky show the interstitial, and those two set
		// the counter to 1; the other modes leave it at 5.
		AdMobMenu.counter = 5;
		Load ("Menu");
		string tapped = Do ("tap " + button);
		Assert.NotNull (GameObject.Find ("fadeobj2(Clone)"));
		// The scene is still Menu at 0.9 s, and the rules scene has loaded by 1.0 s.
		Do ("wait 0.9");
		Assert.Equal ("Menu", Loop.scene);
		Assert.Contains ("scene: " + rules, Do ("wait 0.1"));
		Assert.Equal (resetsAdCounter, tapped.Contains ("interstitial shown: menu"));
		Assert.Equal (resetsAdCounter ? 1 : 5, AdMobMenu.counter);
	}

	[Fact]
	public void SoundButtonFlipsTheSettingItsTextureAndTheMusic ()
	{
		Load ("Menu");
		Do ("tap soundsButton", "wait 0.05");
		Assert.Equal (0, PlayerPrefs.GetInt ("Sounds"));
		Assert.Equal ("soundsOffTexture", Texture ("soundsButton"));
		// Music plays at volume 0 with sound off and 0.6 with sound on.
		Assert.Equal (0, Find<AudioSource> ("music").volume);
		Do ("tap soundsButton", "wait 0.05");
		Assert.Equal (1, PlayerPrefs.GetInt ("Sounds"));
		Assert.Equal ("soundsOnTexture", Texture ("soundsButton"));
		Assert.Equal (0.6f, Find<AudioSource> ("music").volume);
	}

	[Fact]
	public void LinksOpenTheirPagesAndQuitEndsTheGame ()
	{
		Load ("Menu");
		// Removing "\r" lets the match on the URL line followed by "scene: Menu" hold with either
		// line ending.
		Assert.Contains ("url: https://play.google.com/store/apps/details?id=com.Solvinia.HangryHippoFree\nscene: Menu", Do ("tap rateButton").Replace ("\r", ""));
		Assert.Contains ("url: http://play.google.com/store/apps/details?id=com.TelneZa.Pandorra", Do ("tap otherGame1"));
		Assert.StartsWith ("url: https://www.facebook.com/dialog/feed?app_id=", Do ("tap share"));
		Assert.Contains ("quit", Do ("tap quitButton"));
		Assert.True (Loop.quit);
	}

	[Fact]
	public void RulesScreensFadeOutAndLoadTheirMode ()
	{
		// Each rules scene is paired by index with the mode it loads.
		string[] rules = { "ArcadeRules", "PickyRules", "TimeTrialRules", "Bananasrules", "IAteTooMuchRules" };
		string[] modes = { "Arcade", "Picky", "TimeTrial", "IHateBananas", "IAteTooMuch" };
		for (int i = 0; i < 5; i++) {
			Load (rules [i]);
			// fade2 is present at 0.9 s, and the mode has loaded by 1.0 s.
			Do ("tap tapButton", "wait 0.9");
			Assert.NotNull (GameObject.Find ("fade2(Clone)"));
			Assert.Contains ("scene: " + modes [i], Do ("wait 0.1"));
		}
	}

	[Fact]
	public void FadesLeaveAfterOneAndAHalfSeconds ()
	{
		Load ("ArcadeRules");
		// fade2 is placed at x 16 and slides to x 0 within 0.1 s. Meanwhile the fade1 clone from
		// the load loses alpha, is still there at 1.48 s and is gone at 1.5 s. fade2 is gone by
		// 1.6 s.
		Object.Instantiate (Find<ArcadeRules> ("rules").fade2, new Vector3 (16, 0, -11), Quaternion.identity);
		Do ("wait 0.1");
		Assert.Equal (new Vector3 (0, 0, -11), At ("fade2(Clone)"));
		Assert.True (Find<Renderer> ("fade2(Clone)").material.color.a > 0);
		Assert.True (Find<Renderer> ("fade1(Clone)").material.color.a < 1);
		Do ("wait 1.38");
		Assert.NotNull (GameObject.Find ("fade1(Clone)"));
		Do ("wait 0.02");
		Assert.Null (GameObject.Find ("fade1(Clone)"));
		Do ("wait 0.1");
		Assert.Null (GameObject.Find ("fade2(Clone)"));
	}
}
