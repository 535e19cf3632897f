/*
 * Plays the time challenge, whose timer climbs toward the end of the run. Catches score points,
 * and the cases check which items move the timer and by how much. The cases also check how the
 * timer runs while paused, which timeBar materials are lit, and the minus-time button.
 */
using UnityEngine;
using Xunit;

public class TimeChallengeTests : Play
{
	/// <summary>
	/// The material name of bar index.
	/// </summary>
	static string Bar (int index)
	{
		return Find<Renderer> ("timeBar" + index).material.name;
	}

	[Fact]
	public void TheClockRisesByHalfASecondWhileNotPausedAndLightsTheBars ()
	{
		Load ("TimeTrial");
		// The timer starts near -4 and rises by about 1 over 2 s, which is half a second per
		// second.
		Assert.InRange (TimeChallenge.timer, -4, -3.9f);
		Do ("wait 2");
		Assert.InRange (TimeChallenge.timer, -3.01f, -2.9f);
		Do ("tap pauseButton", "wait 1");
		float paused = TimeChallenge.timer;
		Do ("wait 1");
		Assert.Equal (paused, TimeChallenge.timer);
		Do ("tap pausebutton1");
		Assert.Equal ("gray", Bar (0));
		// At 2.5, bars 0 and 1 are green and bar 2 is gray.
		TimeChallenge.timer = 2.5f;
		Do ("wait 0.02");
		Assert.Equal ("green", Bar (0));
		Assert.Equal ("green", Bar (1));
		Assert.Equal ("gray", Bar (2));
		Assert.False (TimeChallenge.gameOver);
	}

	[Fact]
	public void CatchesScoreAndMissesOrHazardsCostTime ()
	{
		GameObject[] items = Quiet<TimeChallengeTrigger> ("TimeTrial").fruitList;
		TimeChallenge.timer = 10;
		// Catching items[0] leaves the timer at 10 plus the frame's tick, for example 0.02 s × 0.5
		// = 0.01.
		Assert.Contains ("sound: nom", Meet (items [0], 3, -3));
		Assert.Equal (1, TimeChallenge.score);
		Assert.Equal (1, TimeChallenge.streak);
		Assert.Equal (1.02f, TimeChallenge.fruitSpeed, 4);
		Assert.InRange (TimeChallenge.timer, 10, 10.02f);
		// items[5] on the hippo takes 0.5 off and scores. items[1] missed adds 1. items[6] with
		// streak 3 adds 3 and resets the streak and multiplier. The timer goes 10 → 9.5 → 10.5 →
		// 13.5.
		Meet (items [5], 3, -3);
		Assert.InRange (TimeChallenge.timer, 9.5f, 9.53f);
		Assert.Equal (2, TimeChallenge.score);
		Meet (items [1], 1, -5);
		Assert.InRange (TimeChallenge.timer, 10.5f, 10.54f);
		Assert.Equal (0, TimeChallenge.streak);
		TimeChallenge.streak = 3;
		TimeChallenge.multiplier = 2;
		Assert.Contains ("sound: yuck", Meet (items [6], 3, -3));
		Assert.InRange (TimeChallenge.timer, 13.5f, 13.56f);
		Assert.Equal (0, TimeChallenge.streak);
		Assert.Equal (1, TimeChallenge.multiplier);
		// After 11 catches in a row, the multiplier reads 2 one frame later.
		for (int i = 0; i < 11; i++) {
			Meet (items [i % 5], 3, -3);
		}
		Do ("wait 0.02");
		Assert.Equal (2, TimeChallenge.multiplier);
		TimeChallenge.multiplier = 5;
		GameObject watch = Drop (items [5], 1, 2);
		Do ("wait 0.05");
		Assert.Equal ("fruit1", Sprite (watch));
	}

	[Fact]
	public void MinusTimeCostsTwentyStreakAndANewRunStartsWithoutAStreak ()
	{
		// Set before the load to show that a new run resets the streak to 0.
		TimeChallenge.streak = 25;
		Quiet<TimeChallengeTrigger> ("TimeTrial");
		Assert.Equal (0, TimeChallenge.streak);
		Assert.Equal ("cantPress", Texture ("minusTimeButton"));
		// At 20 the button can be pressed. A tap spends all 20 and takes 2.5 off the timer, 10 →
		// 7.5, which lights bars up to 6.
		TimeChallenge.streak = 20;
		TimeChallenge.timer = 10;
		Do ("wait 0.02");
		Assert.Equal ("canPress", Texture ("minusTimeButton"));
		Assert.Contains ("sound: ding", Do ("tap minusTimeButton"));
		Assert.InRange (TimeChallenge.timer, 7.5f, 7.54f);
		Assert.Equal (0, TimeChallenge.streak);
		Assert.Equal ("green", Bar (6));
		Assert.Equal ("gray", Bar (7));
	}
}
