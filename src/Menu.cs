using UnityEngine;
using System.Collections;

public class Menu : MonoBehaviour {
	//buttons for the game modes of play
	public GameObject arcade;
	public GameObject timeTrial;
	public GameObject picky;
	public GameObject iHateBananas;

	public GameObject quitButton;

	public GameObject soundsButton;
	//rate button
	public GameObject rateButton;
	//move to display score
	public GameObject scoreButton;
	//starts the game
	public GameObject startButton;
	//move back to first positions
	public GameObject backButton;
	public GameObject backButton2;
	//other games I recommend
	public GameObject otherGame1;
	public GameObject otherGame2;
	public GameObject otherGame3;
	//full version of this game
	public GameObject fullVersionGame;

	public GameObject streak;

	public GameObject buttons;
	//button positions
	public Vector3 buttonPos1;
	public Vector3 buttonPos2;
	public Vector3 buttonPos3;
	public Vector3 buttonPos4;

	//button counter
	public int buttonCounter;
	
	//levels to be loaded
	public int levelCounter;

	//smooth variable
	public float smooth;
	//new positions that change
	private Vector3 newPosition;




	public Texture soundsOnTexture;
	public Texture soundsOffTexture;
	//bools that change sound on or off based on other stuff
	public bool soundsOn;
	//sounds counter lets the options menu know what mode the game is in
	
	public int soundsCounter;


	//fade in game object
	public GameObject fadeobj;
	//fade out game object
	public GameObject fadeobj2;
	
	//background music
	public AudioClip bgMusic;

	// Use this for initialization
	void Start () {
		//button counter = 2 at start up, it tells what the start position of the main menu in which it should be
		buttonCounter = 2;
		
		//fade in
		Instantiate (fadeobj, new Vector3 (0, 0, -11), Quaternion.identity);
		
	}
	
	// Update is called once per frame
	void Update () {
		// A new Cast coroutine starts every frame; each one only looks at touches that began this
		// frame, so one tap is handled once, but a mode button's coroutine keeps running through
		// its one second wait.
		StartCoroutine(Cast());
		
		//changes positions on main menu
		PositionChanging();


		//sound counter is obtained from player prefs, this tells it what it should read
		
		soundsCounter = PlayerPrefs.GetInt ("Sounds");
		
		//if its on show the on texture, if off show the off texture
		if(soundsOn == true)
		{
			// The texture is set from last frame's soundsOn, so the icon lags the saved setting by
			// one frame.
			soundsButton.renderer.material.SetTexture("_MainTex", soundsOnTexture);
			
		}
		
		
		if(soundsOn == false)
		{
			soundsButton.renderer.material.SetTexture("_MainTex", soundsOffTexture);
		}
		
		
		
		//sound counter will be read here, changing the sounds based on the the previously locked options
		
		
		//setting default sounds status	
			
			if(soundsCounter == 1)
			{
				soundsOn = true;
					
					}
			//sounds off
			
			if(soundsCounter == 0)
			{
				soundsOn = false;
			}
			
			//soundCounter is set to 0 if it goes past 1
			if(soundsCounter > 1)
			{
				// Only the local copy is reset; the saved value is untouched and is read again
				// next frame.
				soundsCounter = 0;
			}
		
		

}
	
	
	//Raycast for clicking on different parts of the screen
	IEnumerator Cast()
	{	
		for(int i = 0; i < Input.touchCount; i++)
		{
		Vector2 Test = Camera.main.ScreenToWorldPoint(Input.GetTouch(i).position);
		//Anything touched returns the hit variable, this will tell what happens based on attribute of button
		if(Input.GetTouch(i).phase == TouchPhase.Began)
		{
			
			// The ray starts at the touch's world point and has no direction, so only the collider
			// under the finger is hit.
			RaycastHit2D hit = Physics2D.Raycast(Test, Vector2.zero);
			
			if(hit.collider != null && hit.collider.gameObject == arcade)
			{
				// Only arcade and picky reset AdMobMenu.counter before loading; the other modes
				// leave it as it is.
				AdMobMenu.counter = 0;
				// The fade out is spawned first and the scene loads a second later, so the fade
				// has time to play before the menu is replaced.
				Instantiate (fadeobj2, new Vector3(16, 0, -11), Quaternion.identity);
				yield return new WaitForSeconds(1.0f);
				Application.LoadLevel ("ArcadeRules");
			}
		
			
			//load picky mode
			if(hit.collider != null && hit.collider.gameObject == picky)
			{
				AdMobMenu.counter = 0;
				Instantiate (fadeobj2, new Vector3(16, 0, -11), Quaternion.identity);
				yield return new WaitForSeconds(1.0f);
				Application.LoadLevel ("PickyRules");
			}

			if(hit.collider != null && hit.collider.gameObject == timeTrial)
			{
				Instantiate (fadeobj2, new Vector3(16, 0, -11), Quaternion.identity);
				yield return new WaitForSeconds(1.0f);
				Application.LoadLevel ("TimeTrialRules");
			}
			//load I Hate Bananas
			
			if(hit.collider != null && hit.collider.gameObject == iHateBananas)
			{
				Instantiate (fadeobj2, new Vector3(16, 0, -11), Quaternion.identity);
				yield return new WaitForSeconds(1.0f);
				Application.LoadLevel ("Bananasrules");
			}
			
			//load streak mode
			
			if(hit.collider != null && hit.collider.gameObject == streak)
			{
				Instantiate (fadeobj2, new Vector3(16, 0, -11), Quaternion.identity);
				yield return new WaitForSeconds(1.0f);
				Application.LoadLevel ("IAteTooMuchRules");
			}
			
			

			
		if(hit.collider != null && hit.collider.gameObject == quitButton)
			{
				Application.Quit();
			}
			
			//sounds button sets player prefs which then sets the sound off or on
			if(hit.collider != null && hit.collider.gameObject == soundsButton)
			{
				// These two checks run in order on the same soundsCounter read this frame, so one
				// tap flips the saved value once; the new value is read back next frame.
				if(soundsCounter == 1)
				{
					PlayerPrefs.SetInt ("Sounds", 0);
				}
				
				if(soundsCounter == 0)
				{
					PlayerPrefs.SetInt ("Sounds", 1);
				}
			}	
			
			
			
			
			//Button that opens rate URL
			if(hit.collider != null && hit.collider.gameObject == rateButton)
			{
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.Solvinia.HangryHippoFree");
				// Reloads this menu scene right after opening the store page, which also sends the
				// panels back to their start position.
				Application.LoadLevel(Application.loadedLevel);
			}
			
			if(hit.collider != null && hit.collider.gameObject == otherGame1)
			{
				Application.OpenURL("http://play.google.com/store/apps/details?id=com.TelneZa.Pandorra");
			}
			
			
			
			
			
			//additional buttons to position buttons -- score
			if(hit.collider != null && hit.collider.gameObject == scoreButton)
			{
				
				// buttonCounter picks the panel: 1 shows buttonPos1, 2 the main menu at
				// buttonPos2, 3 buttonPos3; any other value leaves the target as it was.
				buttonCounter = 1;
				
			}
			
			
			//moves the buttons to new position - game start
			if(hit.collider != null && hit.collider.gameObject == startButton)
			{
				buttonCounter = 3;
			}
			
			
			//brings the main menu buttons back to normal place
			if(hit.collider != null && hit.collider.gameObject == backButton)
			{
				buttonCounter = 2;
			}
			
			//brings the second menu buttons back to normal place -versus screen
			if(hit.collider != null && hit.collider.gameObject == backButton2)
			{
				buttonCounter = 2;
			}
			
	
		

		}
	}
	}
	
	void PositionChanging()
	{
		//changes positions according to variables above, buttonPos1 to buttonPos3 are easily accessed
		//unity variables
		if(buttonCounter == 1)
		{
			newPosition = buttonPos1;
			
		}
		
		if(buttonCounter == 2)
		{
			newPosition = buttonPos2;
		}
		
		if(buttonCounter == 3)
		{
			newPosition = buttonPos3;
		}

		
		
		//move to new position
		transform.position = Vector3.Lerp(transform.position, newPosition, smooth * Time.deltaTime);
	}
	
	
	
}
