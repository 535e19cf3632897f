/*
 * Moves a falling object down at the shared TimeChallenge speed while play runs. When it hits the
 * hippo or the miss zone, it updates the shared score, streak, multiplier and timer and then
 * destroys itself.
 */
using UnityEngine;

public class TimeChallengeWatch : MonoBehaviour {
	private float fruitSpeed = 1f;
	private int multiplier = 1;
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Read every frame, so a speed increase from any catch also applies to objects that are
		// already falling.
		fruitSpeed = TimeChallenge.fruitSpeed;
		multiplier = TimeChallenge.multiplier;
		
		if (TimeChallenge.paused == false && TimeChallenge.gameOver == false){
			transform.Translate(Vector3.down * Time.deltaTime * fruitSpeed);
		}
	}
	void OnCollisionEnter (Collision collision){
		if (collision.gameObject.tag == "Hippo"){
			TimeChallenge.fruitSpeed += 0.02f;
			TimeChallenge.score += (1 * multiplier);
			TimeChallenge.multiplierCounter += 1;
			TimeChallenge.animate += 1;
			
			Debug.Log ("Plus One");
			TimeChallenge.streak += 1;
			TimeChallenge.timer -= 0.5f;
			Destroy(gameObject);
		}
		if (collision.gameObject.tag == "Miss"){
			TimeChallenge.streak = 0;
			TimeChallenge.multiplier = 1;
			TimeChallenge.multiplierCounter = 0;
			TimeChallenge.timer += 1;
			Destroy(gameObject);	
		}
	}		
}
