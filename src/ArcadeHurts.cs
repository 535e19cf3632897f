/*
 * Moves a harmful object down at Arcade.fruitSpeed while play is running. Touching the Hippo costs
 * a life and resets streak and multiplier; reaching Miss just removes the object without counting
 * waste.
 */
using UnityEngine;

public class ArcadeHurts : MonoBehaviour {
	float fruitSpeed = 1.0f;
	void Start () {
		
	}
	
	void Update () 
	{
		fruitSpeed = Arcade.fruitSpeed;
		if (Arcade.paused == false && Arcade.gameOver == false)
		{
			transform.Translate (Vector3.down * Time.deltaTime * fruitSpeed);
		}
	}
	
	void OnCollisionEnter (Collision collision)
	{
		if(collision.gameObject.tag == "Hippo")
		{
			Arcade.streak = 0;
			Arcade.multiplier = 1;
			Arcade.multiplierCounter = 0;
			Arcade.lives -= 1;
			Arcade.animate++;
			Destroy(gameObject);
		}
		if(collision.gameObject.tag == "Miss")
		{
			Destroy(gameObject);
		}

	}
}
