using UnityEngine;

/// <summary>
/// Swaps the sprite of this mode's good fruit (tag GoodFruit) by multiplier: fruit1 at the top
/// multiplier of 5, fruit2 below it. Objects whose tag is not GoodFruit or FruitTwo to FruitFive
/// are left unchanged.
/// </summary>
public class GlowBanana : MonoBehaviour 
{
	public GameObject fruit;
	public Sprite fruit1;
	public Sprite fruit2;
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Always refers to this same object, so the field set in the Inspector is overwritten.
		fruit = gameObject;

		if(gameObject.tag == "GoodFruit")
		{
			// Multiplier is capped at 5 elsewhere, so these two checks cover every value it can
			// take.
			if(IHateBananas.multiplier == 5)
			{
				fruit.GetComponent<SpriteRenderer>().sprite = fruit1;
			}
			
			if(IHateBananas.multiplier < 5)
			{
				fruit.GetComponent<SpriteRenderer>().sprite = fruit2;
			}
		}

		if(gameObject.tag == "FruitTwo")
		{
			if(IHateBananas.multiplier == 5)
			{
				fruit.GetComponent<SpriteRenderer>().sprite = fruit1;
			}
			
			if(IHateBananas.multiplier < 5)
			{
				fruit.GetComponent<SpriteRenderer>().sprite = fruit2;
			}
		}

		if(gameObject.tag == "FruitThree")
		{
			if(IHateBananas.multiplier == 5)
			{
				fruit.GetComponent<SpriteRenderer>().sprite = fruit1;
			}
			
			if(IHateBananas.multiplier < 5)
			{
				fruit.GetComponent<SpriteRenderer>().sprite = fruit2;
			}
		}

		if(gameObject.tag == "FruitFour")
		{
			if(IHateBananas.multiplier == 5)
			{
				fruit.GetComponent<SpriteRenderer>().sprite = fruit1;
			}
			
			if(IHateBananas.multiplier < 5)
			{
				fruit.GetComponent<SpriteRenderer>().sprite = fruit2;
			}
		}

		if(gameObject.tag == "FruitFive")
		{
			if(IHateBananas.multiplier == 5)
			{
				fruit.GetComponent<SpriteRenderer>().sprite = fruit1;
			}
			
			if(IHateBananas.multiplier < 5)
			{
				fruit.GetComponent<SpriteRenderer>().sprite = fruit2;
			}
		}
	}
}
