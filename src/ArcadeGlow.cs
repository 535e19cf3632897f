/*
 * Sets the sprite by the shared multiplier: fruit1 when Arcade.multiplier is at its cap of 5, and
 * fruit2 below it. The same check repeats for each of the five fruit tags, so an object with any
 * other tag keeps its sprite. Because the checks run every frame, the sprite falls back to fruit2
 * as soon as a miss resets the multiplier.
 */
using UnityEngine;

public class ArcadeGlow : MonoBehaviour {
	
	public GameObject fruit;
	public Sprite fruit1;
	public Sprite fruit2;
	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// This is overwritten with this object every frame, so any Inspector value is ignored.
		fruit = this.gameObject;
		
		if (this.gameObject.tag == "FruitOne")
		{
			if (Arcade.multiplier == 5)
			{
				fruit.GetComponent<SpriteRenderer>().sprite = fruit1;
			}
			if (Arcade.multiplier < 5)
			{
				fruit.GetComponent<SpriteRenderer>().sprite = fruit2;
			}
		}
		if (this.gameObject.tag == "FruitTwo")
		{
			if (Arcade.multiplier == 5)
			{
				fruit.GetComponent<SpriteRenderer>().sprite = fruit1;
			}
			if (Arcade.multiplier < 5)
			{
				fruit.GetComponent<SpriteRenderer>().sprite = fruit2;
			}
		}
		if (this.gameObject.tag == "FruitThree")
		{
			if (Arcade.multiplier == 5)
			{
				fruit.GetComponent<SpriteRenderer>().sprite = fruit1;
			}
			if (Arcade.multiplier < 5)
			{
				fruit.GetComponent<SpriteRenderer>().sprite = fruit2;
			}
		}
		if (this.gameObject.tag == "FruitFour")
		{
			if (Arcade.multiplier == 5)
			{
				fruit.GetComponent<SpriteRenderer>().sprite = fruit1;
			}
			if (Arcade.multiplier < 5)
			{
				fruit.GetComponent<SpriteRenderer>().sprite = fruit2;
			}
		}
		if (this.gameObject.tag == "FruitFive")
		{
			if (Arcade.multiplier == 5)
			{
				fruit.GetComponent<SpriteRenderer>().sprite = fruit1;
			}
			if (Arcade.multiplier < 5)
			{
				fruit.GetComponent<SpriteRenderer>().sprite = fruit2;
			}
		}
	}
}
