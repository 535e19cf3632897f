/*
 * Moves a leaf downward at the shared IAteTooMuch.fruitSpeed, read each frame so every fruit hit
 * speeds up all leaves.
 */
using UnityEngine;

public class TooMuchLeaves : MonoBehaviour
{
	private float fruitSpeed = 1f;

	void Start ()
	{
	
	}

	void Update ()
	{
		fruitSpeed = IAteTooMuch.fruitSpeed;
		if (!IAteTooMuch.paused && !IAteTooMuch.gameOver) {
			transform.Translate (Vector3.down * Time.deltaTime * fruitSpeed);
		}
	}

	void OnCollisionEnter (Collision collision)
	{
		// Hitting the hippo or reaching the Miss object both cost a life and reset streak and
		// multiplier.
		if (collision.gameObject.tag == "Hippo") {
			IAteTooMuch.streak = 0;
			IAteTooMuch.multiplier = 1;
			IAteTooMuch.multiplierCounter = 0;
			IAteTooMuch.lives --;
			Destroy (gameObject);
		}
		if (collision.gameObject.tag == "Miss") {
			IAteTooMuch.streak = 0;
			IAteTooMuch.multiplier = 1;
			IAteTooMuch.multiplierCounter = 0;
			IAteTooMuch.lives --;
			Destroy (gameObject);
		}
	}
}
