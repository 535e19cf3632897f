/*
 * Moves a spat fruit upward at its own speed of 2 while play runs, and scores when it hits an
 * object tagged BadThingOne.
 */
using UnityEngine;

public class TooMuchFruits : MonoBehaviour
{
	public float fruitSpeed = 2f;
	public int multiplier = 1;

	void Start ()
	{
	
	}

	void Update ()
	{
		multiplier = IAteTooMuch.multiplier;
		if (!IAteTooMuch.paused && !IAteTooMuch.gameOver) {
			transform.Translate (Vector3.up * Time.deltaTime * fruitSpeed);
		}
	}

	void OnCollisionEnter (Collision collision)
	{
		if (collision.gameObject.tag == "BadThingOne") {
			// Points equal the current multiplier, e.g. 3 adds 3; the 0.01 speed gain makes all
			// leaves fall faster.
			IAteTooMuch.score += (1 * multiplier);
			IAteTooMuch.multiplierCounter ++;
			IAteTooMuch.streak ++;
			IAteTooMuch.fruitSpeed += 0.01f;
			IAteTooMuch.shash = true;
			Destroy (collision.gameObject);
			Destroy (gameObject);
		}
	}

	void OnTriggerEnter (Collider other)
	{
		// A fruit that reaches the Trigger object counts as a miss and resets the streak.
		if (other.gameObject.tag == "Trigger") {
			IAteTooMuch.streak = 0;
			IAteTooMuch.multiplier = 1;
			IAteTooMuch.multiplierCounter = 0;
			Destroy (gameObject);
		}
	}
}
