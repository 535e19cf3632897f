/*
 * Moves a fruit down at the shared time challenge speed and settles what happens when it lands.
 * When caught by the object tagged "Hippo", it raises the speed by 0.02, adds the multiplier to
 * the score, counts toward the next multiplier step, the streak and the eat animation, and is
 * removed. When it reaches "Miss", it resets the streak and multiplier and adds 1 to the timer,
 * which is 2 seconds of running time.
 */
using UnityEngine;

public class TimeChallengeFruits : MonoBehaviour
{
	float fruitSpeed = 1;
	int multiplier = 1;

	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
		fruitSpeed = TimeChallenge.fruitSpeed;
		// Copied every frame. A catch scores the multiplier from the last Update; for example, at
		// multiplier 3 a catch adds 3.
		multiplier = TimeChallenge.multiplier;

		if (!TimeChallenge.paused && !TimeChallenge.gameOver) {
			transform.Translate (Vector3.down * Time.deltaTime * fruitSpeed);
		}
	}

	void OnCollisionEnter (Collision collision)
	{
		if (collision.gameObject.tag == "Hippo") {
			TimeChallenge.fruitSpeed += 0.02f;
			TimeChallenge.score += 1 * multiplier;
			TimeChallenge.multiplierCounter++;
			TimeChallenge.animate++;
			Debug.Log ("Plus One");
			TimeChallenge.streak++;
			Destroy (gameObject);
		}

		if (collision.gameObject.tag == "Miss") {
			TimeChallenge.streak = 0;
			TimeChallenge.multiplier = 1;
			TimeChallenge.multiplierCounter = 0;
			TimeChallenge.timer++;
			Destroy (gameObject);
		}
	}
}
