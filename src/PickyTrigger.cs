/*
 * Spawns one random fruit prefab at one of five fixed positions, then waits before spawning the
 * next. The canSpawn flag gates this. Spawn clears it, and only a collider with one of the five
 * fruit tags entering this trigger sets it again.
 */
using UnityEngine;

public class PickyTrigger : MonoBehaviour
{
	public GameObject[] fruitList;
	public int randomFruit;

	public Vector3 spawnpos1;
	public Vector3 spawnpos2;
	public Vector3 spawnpos3;
	public Vector3 spawnpos4;
	public Vector3 spawnpos5;
	/// <summary>
	/// Starts true, so the first Update spawns straight away.
	/// </summary>
	public bool canSpawn = true;

	void Start ()
	{
		canSpawn = true;
	}

	void Update ()
	{
		if (canSpawn) {
			Spawn ();
		}
	}

	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "FruitOne") {
			canSpawn = true;
		}

		if (other.gameObject.tag == "FruitTwo") {
			canSpawn = true;
		}

		if (other.gameObject.tag == "FruitThree") {
			canSpawn = true;
		}

		if (other.gameObject.tag == "FruitFour") {
			canSpawn = true;
		}

		if (other.gameObject.tag == "FruitFive") {
			canSpawn = true;
		}
	}

	void Spawn ()
	{
		// The integer Range excludes its upper bound, so this gives 0 to 4. fruitList must
		// therefore hold at least five prefabs.
		randomFruit = Random.Range (0, 5);

		// Gives 1 to 5, so exactly one of the five branches below runs.
		int ranPos = Random.Range (1, 6);

		if (ranPos == 1) {
			Instantiate (fruitList [randomFruit], spawnpos1, Quaternion.identity);
		}

		if (ranPos == 2) {
			Instantiate (fruitList [randomFruit], spawnpos2, Quaternion.identity);
		}

		if (ranPos == 3) {
			Instantiate (fruitList [randomFruit], spawnpos3, Quaternion.identity);
		}

		if (ranPos == 4) {
			Instantiate (fruitList [randomFruit], spawnpos4, Quaternion.identity);
		}

		if (ranPos == 5) {
			Instantiate (fruitList [randomFruit], spawnpos5, Quaternion.identity);
		}

		// Cleared after every spawn, so the next spawn waits for a fruit to reach the trigger.
		canSpawn = false;
	}
}
