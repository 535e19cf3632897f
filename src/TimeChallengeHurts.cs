/*
 * Moves a hurt object down at the shared time challenge speed. If it hits the object tagged
 * "Hippo", it resets the streak, multiplier and multiplier count, plays the eat animation and adds
 * 3 to the timer, which is 6 seconds of running time. If it reaches "Miss", it is simply removed
 * at no cost.
 */
using UnityEngine;

public class TimeChallengeHurts : MonoBehaviour
{
	float fruitSpeed = 1;

	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
		fruitSpeed = TimeChallenge.fruitSpeed;

		if (!TimeChallenge.paused && !TimeChallenge.gameOver) {
			transform.Translate (Vector3.down * Time.deltaTime * fruitSpeed);
		}
	}

	void OnCollisionEnter (Collision collision)
	{
		if (collision.gameObject.tag == "Hippo") {
			TimeChallenge.streak = 0;
			TimeChallenge.multiplier = 1;
			TimeChallenge.multiplierCounter = 0;
			TimeChallenge.animate++;
			TimeChallenge.timer += 3;
			Destroy (gameObject);
		}

		if (collision.gameObject.tag == "Miss") {
			Destroy (gameObject);
		}
	}
}
