/*
 * Spawns one random object from fruitList at one of five spawn points, then waits until a
 * fruit-tagged or bad-tagged object enters this trigger before spawning the next. At most one
 * spawn is pending at a time.
 */
using UnityEngine;

public class ArcadeTrigger : MonoBehaviour {
	public GameObject[] fruitList;
	public int randomFruit;
	public Vector3 spawnpos1;
	public Vector3 spawnpos2;
	public Vector3 spawnpos3;
	public Vector3 spawnpos4;
	public Vector3 spawnpos5;
	/// <summary>
	/// Starts true so the first object spawns on the first frame.
	/// </summary>
	public bool canSpawn = true;
	
	void Start () 
	{
		canSpawn = true;
	}
	
	void Update () 
	{
		if (canSpawn)
		{
			Spawn();
		}
	}
	
	void OnTriggerEnter (Collider other)
	{
		if(other.gameObject.tag == "FruitOne")
		{
			canSpawn = true;
		}
		if(other.gameObject.tag == "FruitTwo")
		{
			canSpawn = true;
		}
		if(other.gameObject.tag == "FruitThree")
		{
			canSpawn = true;
		}
		if(other.gameObject.tag == "FruitFour")
		{
			canSpawn = true;
		}
		if(other.gameObject.tag == "FruitFive")
		{
			canSpawn = true;
		}
		if(other.gameObject.tag == "BadThingOne")
		{
			canSpawn = true;
		}
	}
	
	void Spawn ()
	{
		// Integer Random.Range excludes its max, so fruitList needs at least six entries for
		// indices 0 to 5, and randPos is always 1 to 5, which the cases below cover.
		randomFruit = Random.Range(0,6);
		int randPos = Random.Range(1,6);
		
		switch(randPos)
		{
		case 1:
			Object.Instantiate(fruitList[randomFruit], spawnpos1, Quaternion.identity);
			break;
		case 2:
			Object.Instantiate(fruitList[randomFruit], spawnpos2, Quaternion.identity);
			break;
		case 3:
			Object.Instantiate(fruitList[randomFruit], spawnpos3, Quaternion.identity);
			break;
		case 4:
			Object.Instantiate(fruitList[randomFruit], spawnpos4, Quaternion.identity);
			break;
		case 5:
			Object.Instantiate(fruitList[randomFruit], spawnpos5, Quaternion.identity);
			break;
		}
		canSpawn = false;
	}
}
