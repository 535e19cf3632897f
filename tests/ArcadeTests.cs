using UnityEngine;
using Xunit;

public class ArcadeTests : Play
{
	[Fact]
	public void SpawnerDropsTheNextItemOnceTheLastHasPassedItsZone ()
	{
		Load ("Arcade");
		Transform item = Assert.Single (Clones ()).transform;
		Assert.Contains (item.position.x, new float[] { -4, -2, 0, 2, 4 });
		Assert.Equal (3, item.position.y);
		Arcade.fruitSpeed = 2;
		Do ("wait 0.5");
		Assert.InRange (item.position.y, 1.9f, 2.1f);
		Assert.Single (Clones ());
		Do ("wait 0.6");
		Assert.Equal (2, Clones ().Length);
	}

	[Fact]
	public void CaughtFruitScoresTheMultiplierAndElevenInARowRaiseIt ()
	{
		GameObject[] items = Quiet<ArcadeTrigger> ("Arcade").fruitList;
		Drop (items [0], 3, -3);
		Assert.Contains ("sound: nom", Do ("wait 0.05"));
		Assert.Equal (1, Arcade.score);
		Assert.Equal (1, Arcade.streak);
		Assert.Equal (1.02f, Arcade.fruitSpeed, 4);
		Assert.Equal ("hippo2", Texture ("hippo"));
		Do ("wait 0.3");
		Assert.Equal ("hippo1", Texture ("hippo"));
		for (int i = 0; i < 10; i++) {
			Meet (items [i % 5], 3, -3);
		}
		Do ("wait 0.02");
		Assert.Equal (2, Arcade.multiplier);
		Drop (items [2], 3, -3);
		Do ("wait 0.05");
		Assert.Equal ("13", Text ("scoreText"));
		Assert.Equal ("12", Text ("streakText"));
		Assert.Equal ("2", Text ("multiplierText"));
		Arcade.multiplier = 5;
		Arcade.multiplierCounter = 11;
		GameObject fruit = Drop (items [3], 1, 2);
		Do ("wait 0.05");
		Assert.Equal (5, Arcade.multiplier);
		Assert.Equal ("fruit1", Sprite (fruit));
		Arcade.multiplier = 4;
		Do ("wait 0.02");
		Assert.Equal ("fruit2", Sprite (fruit));
	}

	[Fact]
	public void MissedFruitEndsTheStreakAndEveryFifthCostsALifeAsAHazardDoes ()
	{
		GameObject[] items = Quiet<ArcadeTrigger> ("Arcade").fruitList;
		Arcade.streak = 7;
		Arcade.multiplier = 3;
		Meet (items [1], 1, -5);
		Assert.Equal (0, Arcade.streak);
		Assert.Equal (1, Arcade.multiplier);
		Assert.Equal (1, Arcade.waste);
		for (int i = 0; i < 4; i++) {
			Meet (items [1], 1, -5);
		}
		Do ("wait 0.02");
		Assert.Equal (2, Arcade.lives);
		Assert.Equal (0, Arcade.waste);
		Assert.Equal ("heart2", Texture ("heart"));
		Meet (items [5], 1, -5);
		Assert.Equal (2, Arcade.lives);
		Assert.Equal (0, Arcade.waste);
		Arcade.streak = 4;
		Assert.Contains ("sound: yuck", Meet (items [5], 3, -3));
		Do ("wait 0.02");
		Assert.Equal (1, Arcade.lives);
		Assert.Equal (0, Arcade.streak);
		Assert.Equal ("heart1", Texture ("heart"));
	}

	[Fact]
	public void SlowCostsThirtyStreakForEightSecondsAndAStreakAboveEightyGivesALife ()
	{
		Quiet<ArcadeTrigger> ("Arcade");
		Arcade.streak = 29;
		Do ("tap slowButton", "wait 0.02");
		Assert.Equal (29, Arcade.streak);
		Assert.Equal ("slowTexture2", Texture ("slowButton"));
		Arcade.streak = 30;
		Arcade.fruitSpeed = 2;
		Do ("wait 0.02");
		Assert.Equal ("slowTexture1", Texture ("slowButton"));
		Assert.Contains ("sound: ding", Do ("tap slowButton"));
		Assert.Equal (0, Arcade.streak);
		Assert.Equal (1.5f, Arcade.fruitSpeed);
		Assert.Equal ("8", Text ("slowText"));
		Do ("wait 7.9");
		Assert.Equal ("1", Text ("slowText"));
		Do ("wait 0.1");
		Assert.Equal ("slow", Text ("slowText"));
		Assert.Equal (1.875f, Arcade.fruitSpeed);
		Arcade.lives = 2;
		Arcade.streak = 80;
		Do ("wait 0.02");
		Assert.Equal (2, Arcade.lives);
		Arcade.streak = 81;
		Do ("wait 0.02");
		Assert.Equal (3, Arcade.lives);
		Assert.Equal (0, Arcade.streak);
	}
}
