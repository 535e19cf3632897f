/*
 * Plays the IAteTooMuch mode through host commands, then checks its public static fields and the
 * objects in its scene. The first case keeps the spawner and follows its waves. The rest use
 * Quiet, so only the leaves a case drops itself and the fruit spat with "tap shoot" are in play.
 * Statics such as fruitSpeed, multiplierCounter and streak are set directly, and the following
 * frames pick up the new values.
 */
using System;
using UnityEngine;
using Xunit;

public class IAteTooMuchTests : Play
{
	/// <summary>
	/// Clones covers only objects that have a Collider and a name ending in "(Clone)", so the name
	/// passed here must include that suffix.
	/// </summary>
	static GameObject[] Named (string name)
	{
		return Array.ConvertAll (Array.FindAll (Clones (), item => item.gameObject.name == name), item => item.gameObject);
	}

	[Fact]
	public void WavesOfLeavesFallAndTheNextComesWhenTheSpawnblockReachesTheZone ()
	{
		Load ("IAteTooMuch");
		GameObject[] leaves = Named ("BadThingOne(Clone)");
		// The first wave holds one or two leaves.
		Assert.InRange (leaves.Length, 1, 2);
		Assert.Equal (new Vector3 (-4, 3, 0), Assert.Single (Named ("Triggerer(Clone)")).transform.position);
		// The new speed applies from the next frame, so all the timings below assume speed 2.
		IAteTooMuch.fruitSpeed = 2;
		Do ("wait 0.5");
		Assert.InRange (leaves [0].transform.position.y, 1.9f, 2.1f);
		Do ("wait 0.4");
		// At 0.9 s no further wave has appeared.
		Assert.Equal (leaves.Length, Named ("BadThingOne(Clone)").Length);
		Do ("wait 0.2");
		// By 1.1 s there is again exactly one triggerer, back between heights 2.5 and 3, and the
		// leaf count has grown.
		Assert.InRange (Assert.Single (Named ("Triggerer(Clone)")).transform.position.y, 2.5f, 3);
		Assert.True (Named ("BadThingOne(Clone)").Length > leaves.Length);
	}

	[Fact]
	public void SpatFruitPopsALeafAndScoresButEndsTheStreakAtTheTop ()
	{
		TooMuchTrigger spawner = Quiet<TooMuchTrigger> ("IAteTooMuch");
		// At 15, a single pop is enough to lift the multiplier to 2, as asserted below.
		IAteTooMuch.multiplierCounter = 15;
		// Two taps in a row still leave only one spat fruit.
		Assert.Contains ("sound: spit", Do ("tap shoot", "tap shoot", "wait 0.05"));
		GameObject fruit = Assert.Single (Clones ()).gameObject;
		Assert.InRange (fruit.transform.position.y, -2, -1.9f);
		// Lane 3 is x = 2*3-6 = 0, which puts the leaf straight above the rising fruit.
		Drop (spawner.leaves, 3, 0);
		Assert.Contains ("sound: pop", Do ("wait 0.5"));
		Assert.Empty (Clones ());
		Assert.Equal (1, IAteTooMuch.score);
		Assert.Equal (1, IAteTooMuch.streak);
		// Compared to four decimal places to allow for float rounding.
		Assert.Equal (1.01f, IAteTooMuch.fruitSpeed, 4);
		Assert.Equal (2, IAteTooMuch.multiplier);
		// With no leaf in its way, the new fruit is still flying after 3 s. By 3.2 s it has left
		// at the top, which resets the streak to 0 and the multiplier to 1.
		Do ("tap shoot", "wait 3");
		Assert.Single (Clones ());
		Do ("wait 0.2");
		Assert.Empty (Clones ());
		Assert.Equal (0, IAteTooMuch.streak);
		Assert.Equal (1, IAteTooMuch.multiplier);
	}

	[Fact]
	public void SpatFruitGlowsByThisModesMultiplierWhateverArcadesIs ()
	{
		Quiet<TooMuchTrigger> ("IAteTooMuch");
		// The fruit shows fruit1 even though Arcade's multiplier is 3. Below, it turns to fruit2
		// once this mode's multiplier is 2, while Arcade's value is dropped to 1.
		Arcade.multiplier = 3;
		Do ("tap shoot", "wait 0.05");
		GameObject fruit = Assert.Single (Clones ()).gameObject;
		Assert.Equal ("fruit1", Sprite (fruit));
		IAteTooMuch.multiplier = 2;
		Arcade.multiplier = 1;
		Do ("wait 0.02");
		Assert.Equal ("fruit2", Sprite (fruit));
	}

	[Fact]
	public void LeavesOnTheHippoOrAtTheBottomCostALife ()
	{
		TooMuchTrigger spawner = Quiet<TooMuchTrigger> ("IAteTooMuch");
		IAteTooMuch.streak = 9;
		// Lane 3 at y -3 is on the hippo; lane 1 at y -5 is at the bottom. Both cost a life. The
		// heart texture reads one step above the life count: heartThree at 2 lives, heartTwo at 1.
		Drop (spawner.leaves, 3, -3);
		Do ("wait 0.05");
		Assert.Equal (2, IAteTooMuch.lives);
		Assert.Equal (0, IAteTooMuch.streak);
		Assert.Equal ("heartThree", Texture ("heart"));
		Drop (spawner.leaves, 1, -5);
		Do ("wait 0.05");
		Assert.Equal (1, IAteTooMuch.lives);
		Assert.Equal ("heartTwo", Texture ("heart"));
	}

	[Fact]
	public void WindCostsThirtyFiveStreakAndClearsTheLeavesItMeetsAndANewRunStartsWithoutAStreak ()
	{
		// Set before the load to show that a new run resets the streak to 0.
		IAteTooMuch.streak = 40;
		TooMuchTrigger spawner = Quiet<TooMuchTrigger> ("IAteTooMuch");
		Assert.Equal (0, IAteTooMuch.streak);
		Assert.Equal ("wind1", Texture ("windButton"));
		IAteTooMuch.streak = 35;
		Do ("wait 0.02");
		Assert.Equal ("wind2", Texture ("windButton"));
		// The tap spends 35 streak, leaving 0, and places the wind at (0, -2, 0).
		Assert.Contains ("sound: ding", Do ("tap windButton"));
		Assert.Equal (new Vector3 (0, -2, 0), At ("Wind(Clone)"));
		Assert.Equal (0, IAteTooMuch.streak);
		// The leaves in lanes 1 and 5 (x -4 and 4) are both cleared within 0.5 s, and each one
		// scores a point, giving a score of 2.
		Drop (spawner.leaves, 1, 0);
		Drop (spawner.leaves, 5, 0);
		Do ("wait 0.5");
		Assert.Null (GameObject.Find ("BadThingOne(Clone)"));
		Assert.Equal (2, IAteTooMuch.score);
		// The wind is still there 1.9 s after the tap and gone by 2.0 s.
		Do ("wait 1.4");
		Assert.NotNull (GameObject.Find ("Wind(Clone)"));
		Do ("wait 0.1");
		Assert.Null (GameObject.Find ("Wind(Clone)"));
	}
}
