/*
 * Plays the IHateBananas mode. It checks how rows spawn, scores from good fruit, penalties from
 * bananas, the fruit sprite at each multiplier, and the extra-life button. All but the first case
 * remove the spawner with Quiet and then drop its fruitList and banana prefabs themselves.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class IHateBananasTests : Play
{
	[Fact]
	public void RowsOfOneGoodFruitAndFourBananasComeOnceTheGoodFruitHasPassed ()
	{
		Load ("IHateBananas");
		Collider[] row = Clones ();
		Assert.Equal (5, row.Length);
		Assert.Single (row, item => item.gameObject.tag == "GoodFruit");
		// Sorted, the row's x values are the five lane centres, so there is one item per lane.
		Assert.Equal (new float[] { -4, -2, 0, 2, 4 }, Array.ConvertAll (row, item => item.transform.position.x).OrderBy (x => x));
		IHateBananas.fruitSpeed = 2;
		// At speed 2 the next row arrives between 1.9 and 2.1 s, which brings the count from 5 to
		// 10.
		Do ("wait 1.9");
		Assert.Equal (5, Clones ().Length);
		Do ("wait 0.2");
		Assert.Equal (10, Clones ().Length);
	}

	[Fact]
	public void GoodFruitScoresAndABananaCostsALife ()
	{
		BananasTrigger spawner = Quiet<BananasTrigger> ("IHateBananas");
		Assert.Contains ("sound: nom", Meet (spawner.fruitList [0], 3, -3));
		Assert.Equal (1, IHateBananas.score);
		Assert.Equal (1, IHateBananas.streak);
		Assert.Equal (1.02f, IHateBananas.fruitSpeed, 4);
		// This makes 11 catches in a row, using items 0 to 3; one frame later the multiplier reads
		// 2.
		for (int i = 0; i < 10; i++) {
			Meet (spawner.fruitList [i % 4], 3, -3);
		}
		Do ("wait 0.02");
		Assert.Equal (2, IHateBananas.multiplier);
		// A good fruit that reaches the bottom (lane 1, y -5) clears the streak and multiplier but
		// costs no life.
		Meet (spawner.fruitList [1], 1, -5);
		Assert.Equal (0, IHateBananas.streak);
		Assert.Equal (1, IHateBananas.multiplier);
		Assert.Equal (3, IHateBananas.life);
		IHateBananas.streak = 6;
		// A banana on the hippo costs a life and clears the streak; at 2 lives the heart shows
		// heart2.
		Drop (spawner.banana, 3, -3);
		Assert.Contains ("sound: yuck", Do ("wait 0.05"));
		Assert.Equal (2, IHateBananas.life);
		Assert.Equal (0, IHateBananas.streak);
		Assert.Equal ("heart2", Texture ("heart"));
		// A banana that reaches the bottom costs nothing.
		Meet (spawner.banana, 1, -5);
		Assert.Equal (2, IHateBananas.life);
	}

	[Fact]
	public void FallingGoodFruitGlowsOnlyAtTheTopMultiplier ()
	{
		BananasTrigger spawner = Quiet<BananasTrigger> ("IHateBananas");
		// At multiplier 5 the falling fruit shows fruit1; once the multiplier is 4, it shows
		// fruit2 within a frame.
		IHateBananas.multiplier = 5;
		GameObject fruit = Drop (spawner.fruitList [2], 1, 2);
		Do ("wait 0.05");
		Assert.Equal ("fruit1", Sprite (fruit));
		IHateBananas.multiplier = 4;
		Do ("wait 0.02");
		Assert.Equal ("fruit2", Sprite (fruit));
	}

	[Fact]
	public void ExtraLifeCostsThirtyFiveStreakUpToFourAndANewRunStartsWithoutAStreak ()
	{
		// Set before the load to show that a new run resets the streak to 0.
		IHateBananas.streak = 40;
		Quiet<BananasTrigger> ("IHateBananas");
		Assert.Equal (0, IHateBananas.streak);
		Assert.Equal ("cantPress", Texture ("minusTimeButton"));
		// At 70 the button can be pressed. The first tap spends 35, taking lives from 3 to 4 and
		// showing heart4. The second tap spends the remaining 35, but lives stay at 4.
		IHateBananas.streak = 70;
		Do ("wait 0.02");
		Assert.Equal ("canPress", Texture ("minusTimeButton"));
		Assert.Contains ("sound: ding", Do ("tap minusTimeButton", "wait 0.02"));
		Assert.Equal (4, IHateBananas.life);
		Assert.Equal (35, IHateBananas.streak);
		Assert.Equal ("heart4", Texture ("heart"));
		Do ("tap minusTimeButton", "wait 0.02");
		Assert.Equal (4, IHateBananas.life);
		Assert.Equal (0, IHateBananas.streak);
	}
}
