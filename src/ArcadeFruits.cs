/*
 * Moves a catchable object down at the shared Arcade.fruitSpeed while play is running. Touching
 * the Hippo adds score using the multiplier copied last frame and builds streak and multiplier
 * progress; touching Miss counts waste and resets both.
 */
using UnityEngine;

public class ArcadeFruits : MonoBehaviour {
	float fruitSpeed = 1.0f;
	int multiplier = 1;
	void Start () {
		
	}
	
	void Update () 
	{
		fruitSpeed = Arcade.fruitSpeed;
		multiplier = Arcade.multiplier;
		if (Arcade.paused == false && Arcade.gameOver == false)
		{
			transform.Translate (Vector3.down * Time.deltaTime * fruitSpeed);
		}
	}
	
	void OnCollisionEnter (Collision collision)
	{
		if(collision.gameObject.tag == "Hippo")
		{
			Arcade.fruitSpeed += 0.02f;
			Arcade.score += 1 * multiplier;
			Arcade.multiplierCounter++;
			Arcade.animate++;
			Debug.Log("Plus One");
			Arcade.streak++;
			Destroy(gameObject);
		}
		if(collision.gameObject.tag == "Miss")
		{
			Arcade.streak = 0;
			Arcade.waste++;
			Arcade.multiplier = 1;
			Arcade.multiplierCounter = 0;
			Destroy(gameObject);
		}
	}
}
