/*
 * Each frame sets this object's sprite from the shared TimeChallenge multiplier: fruit1 when it is
 * exactly 5 and fruit2 when it is below 5. Any other value, or a tag outside the six fruit tags,
 * leaves the sprite unchanged.
 */
using UnityEngine;

public class TimeGlow : MonoBehaviour {
	public GameObject fruit;
	public Sprite fruit1;
	public Sprite fruit2;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Reassigned every frame, so any value set in the Inspector is replaced with this object.
		fruit = this.gameObject;
		if (this.gameObject.tag == "FruitOne"){
			// Every tag branch applies the same rule; for example, a multiplier of 3 shows fruit2
			// and a multiplier of 5 shows fruit1.
			if (TimeChallenge.multiplier == 5){
				// GetComponent runs every frame and needs a SpriteRenderer on this object.
				fruit.GetComponent<SpriteRenderer>().sprite = fruit1;
			}
			if (TimeChallenge.multiplier < 5){
				fruit.GetComponent<SpriteRenderer>().sprite = fruit2;
			}			
		}
		if (this.gameObject.tag == "FruitTwo"){
			if (TimeChallenge.multiplier == 5){
				fruit.GetComponent<SpriteRenderer>().sprite = fruit1;
			}
			if (TimeChallenge.multiplier < 5){
				fruit.GetComponent<SpriteRenderer>().sprite = fruit2;
			}					
		}
		if (this.gameObject.tag == "FruitThree"){
			if (TimeChallenge.multiplier == 5){
				fruit.GetComponent<SpriteRenderer>().sprite = fruit1;
			}
			if (TimeChallenge.multiplier < 5){
				fruit.GetComponent<SpriteRenderer>().sprite = fruit2;
			}					
		}
		if (this.gameObject.tag == "FruitFour"){
			if (TimeChallenge.multiplier == 5){
				fruit.GetComponent<SpriteRenderer>().sprite = fruit1;
			}
			if (TimeChallenge.multiplier < 5){
				fruit.GetComponent<SpriteRenderer>().sprite = fruit2;
			}					
		}
		if (this.gameObject.tag == "FruitFive"){
			if (TimeChallenge.multiplier == 5){
				fruit.GetComponent<SpriteRenderer>().sprite = fruit1;
			}
			if (TimeChallenge.multiplier < 5){
				fruit.GetComponent<SpriteRenderer>().sprite = fruit2;
			}					
		}
		if (this.gameObject.tag == "FruitSix"){
			if (TimeChallenge.multiplier == 5){
				fruit.GetComponent<SpriteRenderer>().sprite = fruit1;
			}
			if (TimeChallenge.multiplier < 5){
				fruit.GetComponent<SpriteRenderer>().sprite = fruit2;
			}					
		}
	}
}
