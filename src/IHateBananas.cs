/*
 * Runs the bananas mode. The round's state lives in static fields that the fruit scripts change on
 * collision, and each Update turns that state into HUD text, heart and button textures, pause menu
 * visibility, multiplier steps, the saved high score and the hippo's lane. Touches are handled in
 * Cast, and Eat plays a short chew animation when a fruit script raises animate. Start resets the
 * statics because they keep their values across scene reloads.
 */
using UnityEngine;
using System.Collections;

public class IHateBananas : MonoBehaviour 
{
	/// <summary>
	/// Shared with BananasFruits and BananasHurts, which change them on collision.
	/// </summary>
	public static int score;
	public static int highScore;
	public static int multiplier;
	public static int multiplierCounter;
	public static int streak;
	public static int pauseCounter;
	public static int animate;
	public static int life;

	public TextMesh scoreText;
	public TextMesh highScoreText;
	public TextMesh multiplierText;
	public TextMesh streakText;
	public GameObject pausedText;

	public GameObject leftButton;
	public GameObject rightButton;
	public GameObject retryButton;
	public GameObject pauseButton;
	public GameObject quitButton;
	public GameObject minusTimeButton;
	public GameObject heart;
	
	public GameObject pausebutton1;
	public GameObject pausebutton2;
	public GameObject pausebutton3;
	public GameObject pauseBG;
	public TextMesh resumetexti;
	public TextMesh retrytexti;

	/// <summary>
	/// Read by the fruit scripts to stop falling and by Cast to block lane moves.
	/// </summary>
	public static bool paused;
	public static bool gameOver;

	public Texture canPress;
	public Texture cantPress;
	public Texture pauseTexture;
	public Texture resumeTexture;

	public Texture hippo1;
	public Texture hippo2;
	public Texture hippo3;
	
	public Texture heart0;
	public Texture heart1;
	public Texture heart2;
	public Texture heart3;
	public Texture heart4;

	/// <summary>
	/// Lane index 1 to 5 that selects pos1 to pos5; Start places the hippo in lane 3.
	/// </summary>
	public int hippoPos = 1;

	public Vector3 pos1;
	public Vector3 pos2;
	public Vector3 pos3;
	public Vector3 pos4;
	public Vector3 pos5;

	/// <summary>
	/// Falling speed read by every fruit each frame; each caught good fruit adds 0.02.
	/// </summary>
	public static float fruitSpeed = 1.0f;
	public static bool soundsOn = true;
	/// <summary>
	/// 1 turns sounds on and 0 turns them off.
	/// </summary>
	public static int soundCounter = 1;

	public AudioClip yuck;
	public AudioClip nom;
	public AudioClip ding;

	public GameObject fade1;
	public GameObject fade2;

	public GameObject gameOverMenu;
	public TextMesh gameoverscore;
	public TextMesh gameoverhighscore;

	// Use this for initialization
	void Start () 
	{
		life = 3;
		hippoPos = 3;
		multiplier = 1;
		multiplierCounter = 0;
		gameOver = false;
		// Clears the gameOver flags of the other modes as well.
		TimeChallenge.gameOver = false;
		Picky.gameOver = false;
		IAteTooMuch.gameOver = false;
		Arcade.gameOver = false;
		paused = false;
		pauseCounter = 0;
		fruitSpeed = 1.0f;
		score = 0;
		streak = 0;
		// PlayerPrefs.GetInt returns 0 for a missing key, so sounds stay off until the setting has
		// been saved as 1.
		soundCounter = PlayerPrefs.GetInt("Sounds");
		Instantiate(fade1,new Vector3(0,0,-11),Quaternion.identity);
	}
	
	// Update is called once per frame
	void Update () 
	{
		//-----Tapping on screen-----//
		StartCoroutine(Cast());
		
		//-----Score-----//
		scoreText.GetComponent<TextMesh>().text = "" + score;
		// Reread each frame, so the display shows the value written by the high-score check in the
		// previous frame.
		highScore = PlayerPrefs.GetInt("Bananas HighScore");
		highScoreText.GetComponent<TextMesh>().text = "" + highScore;

		multiplierText.GetComponent<TextMesh>().text = "" + multiplier;

		streakText.GetComponent<TextMesh>().text = "" + streak;

		gameoverscore.GetComponent<TextMesh>().text = "score: "+score;
		gameoverhighscore.GetComponent<TextMesh>().text = "highscore: "+highScore;

		//-----Turn Sound On/OFF-----//
		if(soundCounter == 1)soundsOn = true;
		if(soundCounter == 0)soundsOn = false;

		//-----Health-----//
		if(life>=4)life=4;
		// At zero lives, gameOver stops fruit movement and lane moves.
		if(life == 0)
		{
			AdMobBananas.trigger = true;
			gameOver = true;
			heart.renderer.material.SetTexture("_MainTex",heart0);
		}
		if(life == 1)		heart.renderer.material.SetTexture("_MainTex",heart1);
		if(life == 2)		heart.renderer.material.SetTexture("_MainTex",heart2);
		if(life == 3)		heart.renderer.material.SetTexture("_MainTex",heart3);
		if(life == 4)		heart.renderer.material.SetTexture("_MainTex",heart4);

		//-----Multiplier-----//
		if(multiplierCounter>10)
		{
			// multiplierCounter must exceed 10, so the 11th catch without a miss or hazard raises
			// the multiplier by one; climbing from 1 to the cap of 5 takes 44 such catches.
			multiplier = multiplier+1;
			multiplierCounter = 0;
		}

		if(multiplier >= 5)multiplier = 5;


		//-----HighScore-----//
		if(score >= highScore)
		{
			// Any score equal to or above the stored value is written under the same key that is
			// read above.
			PlayerPrefs.SetInt("Bananas HighScore",score);
		}

		//-----Eat Banana-----//
		if(animate > 1) animate = 0;
		// A value above 1, such as two hits in one frame, is cleared without animating; exactly 1
		// starts Eat and is then consumed.
		if(animate == 1)
		{
			StartCoroutine(Eat());
			animate = 0;
		}


		//-----Pause-----//
		if(pauseCounter ==0)
		{
			paused = false;
		}
		
		if(pauseCounter ==  1)
		{
			paused = true;
			
		}
		
		// A second tap brings the counter to 2, which is reset to 0 here, so paused becomes false
		// on the next frame.
		if(pauseCounter > 1)pauseCounter = 0;
		
		if(paused == true)
		{
			//---Icon---//
			pauseButton.renderer.material.SetTexture("_MainTex",resumeTexture);
			//---Show Buttons---//
			pausedText.renderer.enabled = true;
			pausebutton1.renderer.enabled = true;
			pausebutton2.renderer.enabled = true;
			pausebutton3.renderer.enabled = true;
			resumetexti.renderer.enabled = true;
			retrytexti.renderer.enabled = true;
			//---Show BG---//
			pauseBG.renderer.enabled = true;			
			//---Enable Buttons---//
			pausebutton1.collider2D.enabled = true;
			// Colliders are switched together with the renderers, so hidden pause buttons can't be
			// hit by Cast's raycast.
			pausebutton2.collider2D.enabled = true;
			pausebutton3.collider2D.enabled = true;
			pauseBG.collider2D.enabled = true;
		}
		
		if(paused == false)
		{
			//---Icon---//
			pauseButton.renderer.material.SetTexture("_MainTex",pauseTexture);
			//---Hide Buttons---//
			pausedText.renderer.enabled = false;
			pausebutton1.renderer.enabled = false;
			pausebutton2.renderer.enabled = false;
			pausebutton3.renderer.enabled = false;
			//---Hide BG---//
			pauseBG.renderer.enabled = false;
			//---Disable Buttons---//
	
			pausebutton1.collider2D.enabled = false;
			pausebutton2.collider2D.enabled = false;
			pausebutton3.collider2D.enabled = false;
			pauseBG.collider2D.enabled = false;

			resumetexti.renderer.enabled = false;
			retrytexti.renderer.enabled = false;
		}

		//Life Button
		if(streak >= 35)
		{
			// The texture shows whether a streak of 35 is available to spend on a life.
			minusTimeButton.renderer.material.SetTexture("_MainTex",canPress);
		}
		if(streak < 35)
		{
			minusTimeButton.renderer.material.SetTexture("_MainTex",cantPress);
		}

		//-----Hippo Position-----//

		if(hippoPos == 1) transform.position = pos1;
		if(hippoPos == 2) transform.position = pos2;
		if(hippoPos == 3) transform.position = pos3;
		if(hippoPos == 4) transform.position = pos4;
		if(hippoPos == 5) transform.position = pos5;

		// The wrap happens after the position is applied, so 6 becomes lane 1 and 0 becomes lane 5
		// on the next frame.
		if(hippoPos > 5) hippoPos = 1;
		if(hippoPos < 1) hippoPos = 5;

	}
	
	/// <summary>
	/// Each touch that begins this frame is raycast. Left and right only work while the round is
	/// neither paused nor over. Retry and pausebutton2 reload the current scene, while quit and
	/// pausebutton3 load Menu, each after a fade and a one-second wait. pausebutton1 toggles
	/// pauseCounter just like the pause button.
	/// </summary>
	IEnumerator Cast()
	{
		for(int i = 0; i < Input.touchCount; i++){
			Vector2 test = Camera.main.ScreenToWorldPoint(Input.GetTouch(i).position);
			if(Input.GetTouch(i).phase == TouchPhase.Began){
				RaycastHit2D hit = Physics2D.Raycast(test, Vector2.zero);
				if(hit.collider && hit.collider.gameObject == leftButton && paused == false && gameOver == false)
				{
					hippoPos--;
				}
				if(hit.collider && hit.collider.gameObject == rightButton && paused == false && gameOver == false)
				{
					hippoPos++;
				}
				if(hit.collider && hit.collider.gameObject == retryButton)
				{
					AdMobBananas.trigger = true;
					Instantiate(fade2,new Vector3(16,0,-11),Quaternion.identity);
					yield return new WaitForSeconds(1.0f);
					Application.LoadLevel(Application.loadedLevel);
				}

				if(hit.collider && hit.collider.gameObject ==  pausebutton2)
				{
					AdMobBananas.trigger = true;
					Instantiate(fade2,new Vector3(16,0,-11),Quaternion.identity);
					yield return new WaitForSeconds(1.0f);
					Application.LoadLevel(Application.loadedLevel);
				}
				
				if(hit.collider && hit.collider.gameObject == pauseButton)
				{
					AdMobBananas.trigger = true;
					pauseCounter++;
				}
				
				if(hit.collider && hit.collider.gameObject == pausebutton1)
				{
					AdMobBananas.trigger = true;
					pauseCounter++;
				}
				
				if(hit.collider && hit.collider.gameObject == quitButton)
				{
					Instantiate(fade2,new Vector3(16,0,-11),Quaternion.identity);
					yield return new WaitForSeconds(1.0f);
					Application.LoadLevel("Menu");
				}
				
				if(hit.collider && hit.collider.gameObject == pausebutton3)
				{
					Instantiate(fade2,new Vector3(16,0,-11),Quaternion.identity);
					yield return new WaitForSeconds(1.0f);
					Application.LoadLevel("Menu");
				}

				// Spending 35 streak adds one life; Update caps life at 4, so at 4 lives the
				// streak is still spent.
				if(hit.collider && hit.collider.gameObject == minusTimeButton && streak >= 35)
				{
					if(soundsOn == true)audio.PlayOneShot(ding,1.0f);
					life=life+1;
					streak = streak - 35;
				}
			}
		}
		
	}

	/// <summary>
	/// Swaps to hippo2, then hippo3, then back to hippo1 in 0.1-second steps.
	/// </summary>
	IEnumerator Eat()
	{
		renderer.material.SetTexture("_MainTex",hippo2);
		yield return new WaitForSeconds(0.1f);
		renderer.material.SetTexture("_MainTex",hippo3);
		yield return new WaitForSeconds(0.1f);
		renderer.material.SetTexture("_MainTex",hippo1);
	}

	/// <summary>
	/// Only plays sounds; scoring and life changes happen in the fruit scripts' own collision
	/// handlers.
	/// </summary>
	void OnCollisionEnter(Collision collision) 
	{
		if (collision.gameObject.tag == "GoodFruit" && soundsOn == true)
		{ 
			audio.PlayOneShot(nom,1.0f);
		}

		if (collision.gameObject.tag == "BadThingOne" && soundsOn == true)
		{ 
			audio.PlayOneShot(yuck,0.5f);
		}
	}
}
