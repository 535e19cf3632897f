/*
 * A gust spawned by IAteTooMuch that rises for two seconds while play runs and scores every
 * BadThingOne object it touches like a fruit hit.
 */
using UnityEngine;
using System.Collections;

public class Wind : MonoBehaviour
{
	public float fruitSpeed = 2f;
	public int multiplier = 1;

	void Start ()
	{
		StartCoroutine (Die ());
	}

	void Update ()
	{
		multiplier = IAteTooMuch.multiplier;
		if (!IAteTooMuch.paused && !IAteTooMuch.gameOver) {
			transform.Translate (Vector3.up * Time.deltaTime * fruitSpeed);
		}
	}

	IEnumerator Die ()
	{
		yield return new WaitForSeconds (2f);
		Destroy (gameObject);
	}

	void OnCollisionEnter (Collision collision)
	{
		if (collision.gameObject.tag == "BadThingOne") {
			IAteTooMuch.score += (1 * multiplier);
			IAteTooMuch.multiplierCounter ++;
			IAteTooMuch.streak ++;
			IAteTooMuch.fruitSpeed += 0.01f;
			// Unlike a fruit, the gust survives the hit and sets no shash, so it can clear several
			// objects and plays no pop sound.
			Destroy (collision.gameObject);
		}
	}
}
