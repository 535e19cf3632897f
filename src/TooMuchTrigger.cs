/*
 * Spawns waves of leaves across five lane positions, one wave at a time. Update calls Spawn while
 * canSpawn is true; Spawn clears it, and only an object tagged Triggerer entering this trigger
 * sets it again before being destroyed. Every wave also places one spawnblock at spawnpos1.
 */
using UnityEngine;

public class TooMuchTrigger : MonoBehaviour
{
	public GameObject leaves;
	public GameObject spawnblock;
	public Vector3 spawnpos1;
	public Vector3 spawnpos2;
	public Vector3 spawnpos3;
	public Vector3 spawnpos4;
	public Vector3 spawnpos5;
	public int randomFruit = 1;
	/// <summary>
	/// Starts true so the first wave appears on the first frame.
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
		if (other.gameObject.tag == "Triggerer") {
			// The next Update after this spawns a new wave.
			canSpawn = true;
			Destroy (other.gameObject);
		}
	}

	void Spawn ()
	{
		// Random.Range with ints returns 1 to 20, each equally likely.
		switch (Random.Range (1, 21)) {
		// Cases 1 to 5 and 16 to 20 place a single leaf, so each lane gets a lone leaf with chance
		// 2 in 20.
		case 1:
			Instantiate (leaves, spawnpos1, Quaternion.identity);
			Instantiate (spawnblock, spawnpos1, Quaternion.identity);
			break;
		case 2:
			Instantiate (leaves, spawnpos2, Quaternion.identity);
			Instantiate (spawnblock, spawnpos1, Quaternion.identity);
			break;
		case 3:
			Instantiate (leaves, spawnpos3, Quaternion.identity);
			Instantiate (spawnblock, spawnpos1, Quaternion.identity);
			break;
		case 4:
			Instantiate (leaves, spawnpos4, Quaternion.identity);
			Instantiate (spawnblock, spawnpos1, Quaternion.identity);
			break;
		case 5:
			Instantiate (leaves, spawnpos5, Quaternion.identity);
			Instantiate (spawnblock, spawnpos1, Quaternion.identity);
			break;
		// Cases 6 to 15 cover each of the ten pairs of distinct lanes once, so half of all waves
		// hold two leaves and any given lane appears in 4 of those 10 pairs.
		case 6:
			Instantiate (leaves, spawnpos1, Quaternion.identity);
			Instantiate (leaves, spawnpos2, Quaternion.identity);
			Instantiate (spawnblock, spawnpos1, Quaternion.identity);
			break;
		case 7:
			Instantiate (leaves, spawnpos1, Quaternion.identity);
			Instantiate (leaves, spawnpos3, Quaternion.identity);
			Instantiate (spawnblock, spawnpos1, Quaternion.identity);
			break;
		case 8:
			Instantiate (leaves, spawnpos1, Quaternion.identity);
			Instantiate (leaves, spawnpos4, Quaternion.identity);
			Instantiate (spawnblock, spawnpos1, Quaternion.identity);
			break;
		case 9:
			Instantiate (leaves, spawnpos1, Quaternion.identity);
			Instantiate (leaves, spawnpos5, Quaternion.identity);
			Instantiate (spawnblock, spawnpos1, Quaternion.identity);
			break;
		case 10:
			Instantiate (leaves, spawnpos2, Quaternion.identity);
			Instantiate (leaves, spawnpos3, Quaternion.identity);
			Instantiate (spawnblock, spawnpos1, Quaternion.identity);
			break;
		case 11:
			Instantiate (leaves, spawnpos2, Quaternion.identity);
			Instantiate (leaves, spawnpos4, Quaternion.identity);
			Instantiate (spawnblock, spawnpos1, Quaternion.identity);
			break;
		case 12:
			Instantiate (leaves, spawnpos2, Quaternion.identity);
			Instantiate (leaves, spawnpos5, Quaternion.identity);
			Instantiate (spawnblock, spawnpos1, Quaternion.identity);
			break;
		case 13:
			Instantiate (leaves, spawnpos3, Quaternion.identity);
			Instantiate (leaves, spawnpos4, Quaternion.identity);
			Instantiate (spawnblock, spawnpos1, Quaternion.identity);
			break;
		case 14:
			Instantiate (leaves, spawnpos3, Quaternion.identity);
			Instantiate (leaves, spawnpos5, Quaternion.identity);
			Instantiate (spawnblock, spawnpos1, Quaternion.identity);
			break;
		case 15:
			Instantiate (leaves, spawnpos4, Quaternion.identity);
			Instantiate (leaves, spawnpos5, Quaternion.identity);
			Instantiate (spawnblock, spawnpos1, Quaternion.identity);
			break;
		case 16:
			Instantiate (leaves, spawnpos1, Quaternion.identity);
			Instantiate (spawnblock, spawnpos1, Quaternion.identity);
			break;
		case 17:
			Instantiate (leaves, spawnpos2, Quaternion.identity);
			Instantiate (spawnblock, spawnpos1, Quaternion.identity);
			break;
		case 18:
			Instantiate (leaves, spawnpos3, Quaternion.identity);
			Instantiate (spawnblock, spawnpos1, Quaternion.identity);
			break;
		case 19:
			Instantiate (leaves, spawnpos4, Quaternion.identity);
			Instantiate (spawnblock, spawnpos1, Quaternion.identity);
			break;
		case 20:
			Instantiate (leaves, spawnpos5, Quaternion.identity);
			Instantiate (spawnblock, spawnpos1, Quaternion.identity);
			break;
		}
		// Cleared after any case, so no further wave spawns until the trigger fires.
		canSpawn = false;
	}
}
