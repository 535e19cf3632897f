/*
 * Spawns a row of five objects, one at each spawn position: a random entry of fruitList in one
 * random lane and banana in the other four. A new row comes only after canSpawn is set back to
 * true, which happens when an object tagged GoodFruit enters this trigger, so each row waits until
 * the previous row's good fruit reaches this point.
 */
using UnityEngine;

public class BananasTrigger : MonoBehaviour 
{
	
	public GameObject[] fruitList;
	public GameObject banana;
	
	public int randomFruit;
	
	public Vector3 spawnpos1;
	public Vector3 spawnpos2;
	public Vector3 spawnpos3;
	public Vector3 spawnpos4;
	public Vector3 spawnpos5;
	
	public bool canSpawn = true;

	// Use this for initialization
	void Start ()
	{
		// Set here so the first row spawns on the first Update.
		canSpawn = true;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(canSpawn == true)
			Spawn();
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "GoodFruit")
		{
			canSpawn = true;
		}
	}
		
	void Spawn()
	{
		// The integer Random.Range excludes its upper bound, so this picks index 0 to 3 and
		// fruitList needs at least four entries.
		randomFruit = Random.Range(0,4);

		// Yields 1 to 5, one case per lane; e.g. 3 puts the chosen fruit at spawnpos3 and bananas
		// at the other four.
		switch(Random.Range(1,6))
		{
		case 1:
			Instantiate(fruitList[randomFruit],spawnpos1,Quaternion.identity);
			Instantiate(banana,spawnpos2,Quaternion.identity);
			Instantiate(banana,spawnpos3,Quaternion.identity);
			Instantiate(banana,spawnpos4,Quaternion.identity);
			Instantiate(banana,spawnpos5,Quaternion.identity);
			break;
		case 2:
			Instantiate(banana,spawnpos1,Quaternion.identity);
			Instantiate(fruitList[randomFruit],spawnpos2,Quaternion.identity);
			Instantiate(banana,spawnpos3,Quaternion.identity);
			Instantiate(banana,spawnpos4,Quaternion.identity);
			Instantiate(banana,spawnpos5,Quaternion.identity);
			break;
		case 3:
			Instantiate(banana,spawnpos1,Quaternion.identity);
			Instantiate(banana,spawnpos2,Quaternion.identity);
			Instantiate(fruitList[randomFruit],spawnpos3,Quaternion.identity);
			Instantiate(banana,spawnpos4,Quaternion.identity);
			Instantiate(banana,spawnpos5,Quaternion.identity);
			break;
		case 4:
			Instantiate(banana,spawnpos1,Quaternion.identity);
			Instantiate(banana,spawnpos2,Quaternion.identity);
			Instantiate(banana,spawnpos3,Quaternion.identity);
			Instantiate(fruitList[randomFruit],spawnpos4,Quaternion.identity);
			Instantiate(banana,spawnpos5,Quaternion.identity);
			break;
		case 5:
			Instantiate(banana,spawnpos1,Quaternion.identity);
			Instantiate(banana,spawnpos2,Quaternion.identity);
			Instantiate(banana,spawnpos3,Quaternion.identity);
			Instantiate(banana,spawnpos4,Quaternion.identity);
			Instantiate(fruitList[randomFruit],spawnpos5,Quaternion.identity);
			break;
		}

		// Cleared after spawning, so Update spawns nothing more until OnTriggerEnter sets it
		// again.
		canSpawn = false;
		
	}
	
}
