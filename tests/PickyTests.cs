/*
 * Plays the Picky mode with its spawner removed by Quiet. goodFruit picks the favourite from the
 * five shelf fruits, and fruitList[goodFruit-1] is that fruit. The cases set goodFruit, streak and
 * multiplier directly, then check lives, score, the shelf sprites and the special button.
 */
using UnityEngine;
using Xunit;

public class PickyTests : Play
{
	/// <summary>
	/// Sprite names of the five shelf fruits, left to right.
	/// </summary>
	static string[] Shelf ()
	{
		return new string[] { Sprite (GameObject.Find ("fruitOne")), Sprite (GameObject.Find ("fruitTwo")), Sprite (GameObject.Find ("fruitThree")), Sprite (GameObject.Find ("fruitFour")), Sprite (GameObject.Find ("fruitFive")) };
	}

	[Fact]
	public void TheFavouriteShowsBrightAndOnlyItScores ()
	{
		GameObject[] items = Quiet<PickyTrigger> ("Picky").fruitList;
		Picky.goodFruit = 2;
		Do ("wait 0.02");
		// With goodFruit 2, only the second shelf fruit shows its plain sprite; the rest show
		// "fade".
		Assert.Equal (new string[] { "fruit1fade", "fruit2", "fruit3fade", "fruit4fade", "fruit5fade" }, Shelf ());
		Assert.Contains ("sound: nom", Meet (items [1], 3, -3));
		Assert.Equal (1, Picky.score);
		Assert.Equal (1, Picky.streak);
		// After a good catch, the favourite is picked again from 1 to 5.
		Assert.InRange (Picky.goodFruit, 1, 5);
		Picky.goodFruit = 1;
		Picky.multiplier = 3;
		// Eating the wrong fruit costs a life and resets the multiplier to 1. The streak and score
		// stay at 1.
		Assert.Contains ("sound: yuck", Meet (items [4], 3, -3));
		Assert.Equal (2, Picky.lives);
		Assert.Equal (1, Picky.multiplier);
		Assert.Equal (1, Picky.streak);
		Assert.Equal (1, Picky.score);
	}

	[Fact]
	public void SevenRightInARowRaiseTheMultiplierUpToFive ()
	{
		GameObject[] items = Quiet<PickyTrigger> ("Picky").fruitList;
		for (int i = 0; i < 7; i++) {
			Picky.goodFruit = 3;
			Meet (items [2], 3, -3);
		}
		Do ("wait 0.05");
		// Seven catches at ×1 give a score of 7 and raise the multiplier to 2. The eighth catch
		// adds 2, making 9.
		Assert.Equal (2, Picky.multiplier);
		Assert.Equal ("2", Text ("multiplierText"));
		Picky.goodFruit = 3;
		Meet (items [2], 3, -3);
		Assert.Equal (9, Picky.score);
		// With the multiplier at 5 and the counter at 7, the multiplier stays 5 and a falling
		// fruit shows fruit1.
		Picky.multiplier = 5;
		Picky.multiplierCounter = 7;
		GameObject fruit = Drop (items [0], 1, 2);
		Do ("wait 0.05");
		Assert.Equal (5, Picky.multiplier);
		Assert.Equal ("fruit1", Sprite (fruit));
	}

	[Fact]
	public void OnlyTheFavouriteFallingToMissCostsALife ()
	{
		GameObject[] items = Quiet<PickyTrigger> ("Picky").fruitList;
		Picky.goodFruit = 4;
		Picky.streak = 5;
		// A fruit that is not the favourite is removed at the bottom at no cost. The favourite,
		// items[3] for goodFruit 4, costs a life and clears the streak.
		GameObject other = Drop (items [0], 1, -5);
		Do ("wait 0.02");
		Assert.Null (GameObject.Find (other.name));
		Assert.Equal (3, Picky.lives);
		Assert.Equal (5, Picky.streak);
		Drop (items [3], 1, -5);
		Do ("wait 0.05");
		Assert.Equal (2, Picky.lives);
		Assert.Equal (0, Picky.streak);
		Assert.Equal ("heart2", Texture ("heart"));
	}

	[Fact]
	public void TheSpecialCostsTenStreakAndMakesEveryFruitTheFavouriteForOneBite ()
	{
		GameObject[] items = Quiet<PickyTrigger> ("Picky").fruitList;
		// At streak 9 the special cannot be used. At 12 it spends 10, leaving 2, sets goodFruit to
		// 6 and lights every shelf fruit. Any fruit then scores, and goodFruit returns to the
		// range 1 to 5.
		Picky.streak = 9;
		Do ("tap specialButton", "wait 0.02");
		Assert.Equal ("specialTexture2", Texture ("specialButton"));
		Assert.NotEqual (6, Picky.goodFruit);
		Picky.streak = 12;
		Do ("wait 0.02");
		Assert.Equal ("specialTexture1", Texture ("specialButton"));
		Assert.Contains ("sound: ding", Do ("tap specialButton", "wait 0.02"));
		Assert.Equal (6, Picky.goodFruit);
		Assert.Equal (2, Picky.streak);
		Assert.Equal (new string[] { "fruit1", "fruit2", "fruit3", "fruit4", "fruit5" }, Shelf ());
		Assert.Contains ("sound: nom", Meet (items [4], 3, -3));
		Assert.Equal (1, Picky.score);
		Assert.InRange (Picky.goodFruit, 1, 5);
	}
}
