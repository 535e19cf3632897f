/*
 * Only objects tagged FruitOne through FruitFive change sprite; any other tag keeps whatever
 * sprite it has.
 */
using UnityEngine;

/// <summary>
/// Swaps the fruit sprite each frame between fruit1 and fruit2 depending on IAteTooMuch.multiplier,
/// so the glow follows this mode's multiplier.
/// </summary>
public class GlowScript : MonoBehaviour
{
	public GameObject fruit;
	public Sprite fruit1;
	public Sprite fruit2;

	void Start ()
	{
	
	}

	void Update ()
	{
		// fruit is reassigned to this object every frame, so a value set in the Inspector is
		// replaced.
		fruit = gameObject;
		if (gameObject.tag == "FruitOne") {
			// E.g. after 16 fruit hits the multiplier becomes 2 and fruit2 shows; a miss resets it
			// to 1 and fruit1 returns.
			if (IAteTooMuch.multiplier <= 1) {
				fruit.GetComponent<SpriteRenderer> ().sprite = fruit1;
			}
			if (IAteTooMuch.multiplier > 1) {
				fruit.GetComponent<SpriteRenderer> ().sprite = fruit2;
			}
		}
		// The five tag branches run the same test, so a new fruit tag needs its own branch to be
		// affected.
		if (gameObject.tag == "FruitTwo") {
			if (IAteTooMuch.multiplier <= 1) {
				fruit.GetComponent<SpriteRenderer> ().sprite = fruit1;
			}
			if (IAteTooMuch.multiplier > 1) {
				fruit.GetComponent<SpriteRenderer> ().sprite = fruit2;
			}
		}
		if (gameObject.tag == "FruitThree") {
			if (IAteTooMuch.multiplier <= 1) {
				fruit.GetComponent<SpriteRenderer> ().sprite = fruit1;
			}
			if (IAteTooMuch.multiplier > 1) {
				fruit.GetComponent<SpriteRenderer> ().sprite = fruit2;
			}
		}
		if (gameObject.tag == "FruitFour") {
			if (IAteTooMuch.multiplier <= 1) {
				fruit.GetComponent<SpriteRenderer> ().sprite = fruit1;
			}
			if (IAteTooMuch.multiplier > 1) {
				fruit.GetComponent<SpriteRenderer> ().sprite = fruit2;
			}
		}
		if (gameObject.tag == "FruitFive") {
			if (IAteTooMuch.multiplier <= 1) {
				fruit.GetComponent<SpriteRenderer> ().sprite = fruit1;
			}
			if (IAteTooMuch.multiplier > 1) {
				fruit.GetComponent<SpriteRenderer> ().sprite = fruit2;
			}
		}
	}
}
