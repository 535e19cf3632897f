/*
 * Runs the checks that every mode shares once for each mode. Theory data pairs each scene with its
 * mode type, and SetStatic writes that type's public static fields by reflection, so one body
 * serves all five scripts. The cases cover hippo movement, pause, retry and quit, the multiplier
 * counter, taps beside buttons, game over with the high score, and the share link.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>The jobs that every mode's script offers alike, each played in every mode.</summary>
public class ModesTests : Play
{
	/// <summary>
	/// GetField(string) finds public fields only; a name it cannot find gives null, and SetValue
	/// then throws. The null target works because these fields are static.
	/// </summary>
	static void SetStatic (Type mode, string field, object value)
	{
		mode.GetField (field).SetValue (null, value);
	}

	[Theory]
	[InlineData ("Arcade", typeof(Arcade))]
	[InlineData ("Picky", typeof(Picky))]
	[InlineData ("TimeTrial", typeof(TimeChallenge))]
	[InlineData ("IHateBananas", typeof(IHateBananas))]
	[InlineData ("IAteTooMuch", typeof(IAteTooMuch))]
	public void HippoMovesOneLaneAndWrapsButNotWhilePausedOrOver (string scene, Type mode)
	{
		Load (scene);
		// The hippo starts at x 0 and moves 2 per lane. Three lefts go 0, -2, -4 and then wrap to
		// 4; a right from 4 wraps back to -4.
		Do ("tap leftButton", "wait 0.02");
		Assert.Equal (-2, At ("hippo").x);
		Do ("tap leftButton", "tap leftButton", "wait 0.02");
		Assert.Equal (4, At ("hippo").x);
		Do ("tap rightButton", "wait 0.02");
		Assert.Equal (-4, At ("hippo").x);
		// A right tap changes nothing while paused. After unpausing, gameOver being true blocks
		// movement as well.
		Do ("tap pauseButton", "tap rightButton", "wait 0.02");
		Assert.Equal (-4, At ("hippo").x);
		Do ("tap pausebutton1", "wait 0.02");
		SetStatic (mode, "gameOver", true);
		Do ("tap rightButton", "wait 0.02");
		Assert.Equal (-4, At ("hippo").x);
	}

	[Theory]
	[InlineData ("Arcade")]
	[InlineData ("Picky")]
	[InlineData ("TimeTrial")]
	[InlineData ("IHateBananas")]
	[InlineData ("IAteTooMuch")]
	public void PauseStopsTheItemsAndRetryOrQuitLeaveAfterTheFade (string scene)
	{
		Load (scene);
		Do ("tap pauseButton");
		Assert.True (Shown ("pausebutton1") && Shown ("pauseBG"));
		// Any spawned item will do. It holds still for 0.5 s while paused and is lower again 0.1 s
		// after resuming.
		Transform item = Clones () [0].transform;
		float y = item.position.y;
		Do ("wait 0.5");
		Assert.Equal (y, item.position.y);
		Do ("tap pausebutton1", "wait 0.1");
		Assert.False (Shown ("pausebutton1") || Shown ("pauseBG"));
		Assert.True (item.position.y < y);
		// Retry, pausebutton2, quitButton and pausebutton3 each load their scene within 1 s of the
		// tap.
		Assert.Contains ("scene: " + scene, Do ("tap retryButton", "wait 1"));
		Assert.Contains ("scene: " + scene, Do ("tap pauseButton", "tap pausebutton2", "wait 1"));
		Assert.Contains ("scene: Menu", Do ("tap quitButton", "wait 1"));
		Load (scene);
		Assert.Contains ("scene: Menu", Do ("tap pauseButton", "tap pausebutton3", "wait 1"));
	}

	[Theory]
	[InlineData ("Arcade", typeof(Arcade))]
	[InlineData ("Picky", typeof(Picky))]
	[InlineData ("TimeTrial", typeof(TimeChallenge))]
	[InlineData ("IHateBananas", typeof(IHateBananas))]
	public void ARunRetriedMidStreakCountsTowardsTheMultiplierAfresh (string scene, Type mode)
	{
		Load (scene);
		// Set to 5 before retrying; the reloaded run reads 0. IAteTooMuch is left out of the data
		// for this case.
		SetStatic (mode, "multiplierCounter", 5);
		Assert.Contains ("scene: " + scene, Do ("tap pauseButton", "tap pausebutton2", "wait 1"));
		Assert.Equal (0, mode.GetField ("multiplierCounter").GetValue (null));
	}

	/// <summary>
	/// A tap on empty ground just short of a button, on the line from the screen's corner through
	/// it, presses nothing, in the menu, the rules and each mode.
	/// </summary>
	[Theory]
	[InlineData ("Menu", "quitButton")]
	[InlineData ("Menu", "share")]
	[InlineData ("ArcadeRules", "tapButton")]
	[InlineData ("Arcade", "quitButton")]
	[InlineData ("Arcade", "share")]
	[InlineData ("Picky", "quitButton")]
	[InlineData ("Picky", "share")]
	[InlineData ("TimeTrial", "quitButton")]
	[InlineData ("TimeTrial", "share")]
	[InlineData ("IHateBananas", "quitButton")]
	[InlineData ("IHateBananas", "share")]
	[InlineData ("IAteTooMuch", "quitButton")]
	[InlineData ("IAteTooMuch", "share")]
	public void ATapBesideAButtonDoesNotPressIt (string scene, string button)
	{
		Load (scene);
		Vector3 at = At (button);
		// Moves the tap 0.8 units along the line from the origin toward the button; z is scaled by
		// the same factor. For a button at (3, 4), the length is 5 and the factor is 0.84, so the
		// tap lands at (2.52, 3.36).
		Loop.Tap (at * (1 - 0.8f / (float)Math.Sqrt (at.x * at.x + at.y * at.y)));
		// Waiting 1.1 s outlasts the 1 s a pressed button would take to change the scene.
		string tapped = Do ("wait 1.1");
		Assert.Equal (scene, Loop.scene);
		Assert.DoesNotContain ("url:", tapped);
		Assert.False (Loop.quit);
	}

	/// <summary>Each mode ends at no lives left, and the time challenge when its timer passes 40.</summary>
	[Theory]
	[InlineData ("Arcade", typeof(Arcade), "lives", 0, "Arcade HighScore", "highscoreText")]
	[InlineData ("Picky", typeof(Picky), "lives", 0, "Picky HighScore", "highscoreText")]
	[InlineData ("TimeTrial", typeof(TimeChallenge), "timer", 40.5f, "TimeTrial HighScore", "highScoreText")]
	[InlineData ("IHateBananas", typeof(IHateBananas), "life", 0, "Bananas HighScore", "highScoreText")]
	[InlineData ("IAteTooMuch", typeof(IAteTooMuch), "lives", 0, "IAteTooMuch HighScore", "highScoreText")]
	public void GameOverStopsThePlayShowsThePanelAndKeepsTheBestScore (string scene, Type mode, string field, object end, string key, string highscoreText)
	{
		// The stored best is 2. Ending a run with score 3 must replace it and show 3 on the panel.
		// After a reload, the HUD shows 3 and the panel score is back to 0.
		PlayerPrefs.SetInt (key, 2);
		Load (scene);
		SetStatic (mode, "score", 3);
		// The end value is 0 lives, or 40.5 for the time challenge's timer.
		SetStatic (mode, field, end);
		Do ("wait 2");
		Assert.True ((bool)mode.GetField ("gameOver").GetValue (null));
		Transform item = Clones () [0].transform;
		float y = item.position.y;
		// Once the game is over, the item does not move during 0.2 s.
		Do ("wait 0.2");
		Assert.Equal (y, item.position.y);
		// The panel sits at y 0 and z -5, each compared to one decimal place.
		Assert.Equal (0, At ("gameOverMenu").y, 1);
		Assert.Equal (-5, At ("gameOverMenu").z, 1);
		Assert.Equal ("score: 3", Text ("gameoverscore"));
		Assert.Equal ("highscore: 3", Text ("gameoverhighscore"));
		Assert.Equal (3, PlayerPrefs.GetInt (key));
		Load (scene);
		Do ("wait 0.05");
		Assert.Equal ("3", Text (highscoreText));
		Assert.Equal ("score: 0", Text ("gameoverscore"));
	}

	[Theory]
	[InlineData ("Arcade", typeof(Arcade), "Arcade")]
	[InlineData ("Picky", typeof(Picky), "Picky")]
	[InlineData ("TimeTrial", typeof(TimeChallenge), "Time%20Challenge")]
	[InlineData ("IHateBananas", typeof(IHateBananas), "I%20Hate%20Bananas")]
	[InlineData ("IAteTooMuch", typeof(IAteTooMuch), "I%20Ate%20Too%20Much")]
	public void ShareButtonOpensTheFeedDialogWithTheScore (string scene, Type mode, string name)
	{
		Load (scene);
		SetStatic (mode, "score", 12);
		// The wait lets a frame run with score 12 before share is tapped.
		string opened = Do ("wait 0.02", "tap share");
		Assert.StartsWith ("url: https://www.facebook.com/dialog/feed?app_id=", opened);
		// The caption is URL-encoded, so the mode names carry %20 for their spaces.
		Assert.Contains ("&caption=I%20just%20scored%2012%20on%20" + name + "%20mode%20on", opened);
	}
}
