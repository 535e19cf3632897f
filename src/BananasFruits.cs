/*
 * Moves a good fruit down at the shared IHateBananas.fruitSpeed unless the round is paused or
 * over. Touching the hippo scores and speeds up every fruit; touching the Miss zone resets streak
 * and multiplier. Either way the fruit is destroyed.
 */
using UnityEngine;

public class BananasFruits : MonoBehaviour 
{

	float fruitSpeed = 1.0f;
	int multiplier = 1;

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Both values are copied every frame, so a speed-up from any caught fruit also applies to
		// fruit already falling.
		fruitSpeed = IHateBananas.fruitSpeed;
		multiplier = IHateBananas.multiplier;

		if(IHateBananas.paused == false && IHateBananas.gameOver == false)
		transform.Translate(Vector3.down * Time.deltaTime * fruitSpeed);
	}

	void OnCollisionEnter(Collision collision) 
	{
		if (collision.gameObject.tag == "Hippo") 
		{ 
			IHateBananas.fruitSpeed = IHateBananas.fruitSpeed + 0.02f;
			// multiplier is this object's copy from its last Update, e.g. 3 adds 3 points.
			IHateBananas.score = IHateBananas.score + 1*multiplier;	
			IHateBananas.multiplierCounter++;
			IHateBananas.animate++;
			Debug.Log("Plus One");
			IHateBananas.streak++;
			Destroy(gameObject);
		}

		if (collision.gameObject.tag == "Miss") 
		{ 
			
			IHateBananas.streak = 0;
			IHateBananas.multiplier = 1;
			IHateBananas.multiplierCounter = 0;
			Destroy(gameObject);
		}

	}
}
