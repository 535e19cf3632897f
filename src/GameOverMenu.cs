/*
 * Holds the menu at its start position until any mode's gameOver flag is set, then eases it toward
 * (0, 0, -5). Each frame covers smooth × deltaTime of the remaining distance, so the movement
 * slows as the menu nears its target.
 */
using UnityEngine;

public class GameOverMenu : MonoBehaviour 
{
	public float smooth;
	private Vector3 newPosition;
	
	void Start () 
	{
		newPosition = transform.position;
	}
	
	void Update ()
	{
		PositionChanging();
	}
	
	void PositionChanging() 
	{
		Vector3 runGameOverScreen = new Vector3(0f,0f,-5f);
		
		if (Arcade.gameOver) 
		{
			newPosition = runGameOverScreen;
		}
		if (IHateBananas.gameOver) 
		{
			newPosition = runGameOverScreen;
		}
		if (TimeChallenge.gameOver) 
		{
			newPosition = runGameOverScreen;
		}
		if (Picky.gameOver) 
		{
			newPosition = runGameOverScreen;
		}
		if (IAteTooMuch.gameOver) 
		{
			newPosition = runGameOverScreen;
		}

		transform.position = Vector3.Lerp(transform.position, newPosition, smooth * Time.deltaTime);

	}
}
