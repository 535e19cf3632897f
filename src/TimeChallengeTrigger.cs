/*
 * Spawns one randomly chosen prefab at one of five set positions, then waits until an object
 * tagged as one of the six fruits or the bad thing enters this trigger, which lets the next frame
 * spawn again, so one object falls at a time.
 */
using UnityEngine;

public class TimeChallengeTrigger : MonoBehaviour {
	public GameObject[] fruitList;
	public int randomFruit;
	public Vector3 spawnpos1;
	public Vector3 spawnpos2;
	public Vector3 spawnpos3;
	public Vector3 spawnpos4;
	public Vector3 spawnpos5;
	
	public bool canSpawn = true;
	
	void Start () {
		canSpawn = true;
	}
	
	// Update is called once per frame
	void Update () {
		
		if (canSpawn){
			Spawn();
		}
	}
	void OnTriggerEnter (Collider other){
		if (other.gameObject.tag == "FruitOne"){
			canSpawn = true;
		}
		if (other.gameObject.tag == "FruitTwo"){
			canSpawn = true;
		}
		if (other.gameObject.tag == "FruitThree"){
			canSpawn = true;
		}
		if (other.gameObject.tag == "FruitFour"){
			canSpawn = true;
		}
		if (other.gameObject.tag == "FruitFive"){
			canSpawn = true;
		}
		if (other.gameObject.tag == "FruitSix"){
			canSpawn = true;
		}
		if (other.gameObject.tag == "BadThingOne"){
			canSpawn = true;
		}
	}
	void Spawn (){
		// Integer Random.Range excludes its upper bound, so this picks an index from 0 to 6, and
		// fruitList needs at least seven entries.
		randomFruit = (Random.Range(0, 7));
		// Yields 1 to 5, one case for each spawn position.
		switch (Random.Range(1, 6)) {
			case 1:
				Instantiate(fruitList[randomFruit], spawnpos1, Quaternion.identity);
				break;
			case 2:
				Instantiate(fruitList[randomFruit], spawnpos2, Quaternion.identity);
				break;
			case 3:
				Instantiate (fruitList[randomFruit], spawnpos3, Quaternion.identity);
				break;
			case 4:
				Instantiate (fruitList[randomFruit], spawnpos4, Quaternion.identity);
				break;
			case 5:
				Instantiate (fruitList[randomFruit], spawnpos5, Quaternion.identity);
				break;
		}
		// Cleared so Update spawns only once, until OnTriggerEnter sets the flag again.
		canSpawn = false;
	}
}
