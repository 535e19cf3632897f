/*
 * Each frame, swaps the sprite of its own object by Picky's multiplier. It shows fruit1 when the
 * multiplier is exactly 5 and fruit2 when it is below 5. It acts only on objects carrying one of
 * the five fruit tags, and all five tags get the same treatment.
 */
using UnityEngine;

public class PickyGlow : MonoBehaviour
{
	public GameObject fruit;
	public Sprite fruit1;
	public Sprite fruit2;

	void Start ()
	{

	}

	void Update ()
	{
		// Overwritten with this object every frame, so the sprite change always lands on this
		// object whatever the field held before.
		fruit = gameObject;

		if (gameObject.tag == "FruitOne") {
			// A multiplier above 5 matches neither test, so the sprite is left as it was.
			if (Picky.multiplier == 5) {
				fruit.GetComponent<SpriteRenderer> ().sprite = fruit1;
			}
			if (Picky.multiplier < 5) {
				fruit.GetComponent<SpriteRenderer> ().sprite = fruit2;
			}
		}

		if (gameObject.tag == "FruitTwo") {
			if (Picky.multiplier == 5) {
				fruit.GetComponent<SpriteRenderer> ().sprite = fruit1;
			}
			if (Picky.multiplier < 5) {
				fruit.GetComponent<SpriteRenderer> ().sprite = fruit2;
			}
		}

		if (gameObject.tag == "FruitThree") {
			if (Picky.multiplier == 5) {
				fruit.GetComponent<SpriteRenderer> ().sprite = fruit1;
			}
			if (Picky.multiplier < 5) {
				fruit.GetComponent<SpriteRenderer> ().sprite = fruit2;
			}
		}

		if (gameObject.tag == "FruitFour") {
			if (Picky.multiplier == 5) {
				fruit.GetComponent<SpriteRenderer> ().sprite = fruit1;
			}
			if (Picky.multiplier < 5) {
				fruit.GetComponent<SpriteRenderer> ().sprite = fruit2;
			}
		}

		if (gameObject.tag == "FruitFive") {
			if (Picky.multiplier == 5) {
				fruit.GetComponent<SpriteRenderer> ().sprite = fruit1;
			}
			if (Picky.multiplier < 5) {
				fruit.GetComponent<SpriteRenderer> ().sprite = fruit2;
			}
		}
	}
}
