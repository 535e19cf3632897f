/*
 * Falls at the shared speed like a good fruit; hitting the hippo costs a life and resets the
 * streak and multiplier, while reaching the Miss zone removes it with no penalty.
 */
using UnityEngine;

public class BananasHurts : MonoBehaviour 
{
	
	float fruitSpeed = 1.0f;

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		fruitSpeed = IHateBananas.fruitSpeed;
		
		if(IHateBananas.paused == false && IHateBananas.gameOver == false)
			transform.Translate(Vector3.down * Time.deltaTime * fruitSpeed);
	}
	
	void OnCollisionEnter(Collision collision) 
	{
		if (collision.gameObject.tag == "Hippo")
		{ 
			IHateBananas.streak = 0;
			IHateBananas.multiplier = 1;
			IHateBananas.multiplierCounter = 0;
			IHateBananas.life--;
			// animate is raised here too, so the hippo's chew animation also plays on this hit.
			IHateBananas.animate++;
			Destroy(gameObject);
		}
		
		if (collision.gameObject.tag == "Miss") 
		{ 
			Destroy(gameObject);
		}
		
	}
}
