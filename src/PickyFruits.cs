/*
 * Moves a falling fruit down at the speed held in Picky, and removes it when it touches an object
 * tagged "Miss". A fruit whose tag matches the current goodFruit number (FruitOne to 1 through
 * FruitFive to 5) also costs the player on a miss: Picky's streak and multiplier reset and one
 * life is lost. Movement stops while Picky is paused or the game is over. Collisions with anything
 * not tagged "Miss" do nothing here.
 */
using UnityEngine;

public class PickyFruits : MonoBehaviour
{
	float fruitSpeed = 1;

	void Start ()
	{

	}

	void Update ()
	{
		// Copied every frame, so a speed change in Picky also applies to fruit that is already
		// falling.
		fruitSpeed = Picky.fruitSpeed;

		if (!Picky.paused && !Picky.gameOver) {
			transform.Translate (Vector3.down * Time.deltaTime * fruitSpeed);
		}
	}

	void OnCollisionEnter (Collision collision)
	{
		if (gameObject.tag == "FruitOne") {
			// Letting a fruit other than the wanted one fall past costs nothing; it is only
			// removed. For example, with goodFruit 3, a FruitOne reaching Miss just disappears,
			// while a FruitThree also costs a life.
			if (Picky.goodFruit != 1) {
				if (collision.gameObject.tag == "Miss") {
					Destroy (gameObject);
				}
			}

			// Only the wanted fruit reaching Miss breaks the streak, drops the multiplier back to
			// 1 and takes one life.
			if (Picky.goodFruit == 1) {
				if (collision.gameObject.tag == "Miss") {
					Picky.streak = 0;
					Picky.multiplier = 1;
					Picky.lives--;
					Destroy (gameObject);
				}
			}
		}

		if (gameObject.tag == "FruitTwo") {
			if (Picky.goodFruit != 2) {
				if (collision.gameObject.tag == "Miss") {
					Destroy (gameObject);
				}
			}

			if (Picky.goodFruit == 2) {
				if (collision.gameObject.tag == "Miss") {
					Picky.streak = 0;
					Picky.multiplier = 1;
					Picky.lives--;
					Destroy (gameObject);
				}
			}
		}

		if (gameObject.tag == "FruitThree") {
			if (Picky.goodFruit != 3) {
				if (collision.gameObject.tag == "Miss") {
					Destroy (gameObject);
				}
			}

			if (Picky.goodFruit == 3) {
				if (collision.gameObject.tag == "Miss") {
					Picky.streak = 0;
					Picky.multiplier = 1;
					Picky.lives--;
					Destroy (gameObject);
				}
			}
		}

		if (gameObject.tag == "FruitFour") {
			if (Picky.goodFruit != 4) {
				if (collision.gameObject.tag == "Miss") {
					Destroy (gameObject);
				}
			}

			if (Picky.goodFruit == 4) {
				if (collision.gameObject.tag == "Miss") {
					Picky.streak = 0;
					Picky.multiplier = 1;
					Picky.lives--;
					Destroy (gameObject);
				}
			}
		}

		if (gameObject.tag == "FruitFive") {
			if (Picky.goodFruit != 5) {
				if (collision.gameObject.tag == "Miss") {
					Destroy (gameObject);
				}
			}

			if (Picky.goodFruit == 5) {
				if (collision.gameObject.tag == "Miss") {
					Picky.streak = 0;
					Picky.multiplier = 1;
					Picky.lives--;
					Destroy (gameObject);
				}
			}
		}
	}
}
