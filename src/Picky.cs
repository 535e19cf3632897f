using UnityEngine;
using System.Collections;

/// <summary>
/// Runs the Picky mode: lane movement, scoring, lives, pause menu and high score. Most of the state
/// is static, so other scripts can read it without a reference to this object.
/// </summary>
public class Picky : MonoBehaviour
	{
	public AudioClip nom;
	public AudioClip yuck;
	public AudioClip ding;

	public static float fruitSpeed;				// this var will control speed of the fruits falling
	
	public static int lives = 3;				// lives you start wth
	public static int score;
	public static int highscore;					// highscore for this gamemode
	public static int multiplier;					// you can multiply your score by catching the right fruit multiple times
	public static int multiplierCounter;
	public static int streak;						// every time you catch the right fruit streak goes up by 1, you can get 1 free favoritefruitcatch (100% good) per 10 streak
	
	public GameObject leftButton;					// control button
	public GameObject rightButton;					// control button
	public GameObject retryButton;				// menu button
	public GameObject heart;						// this shows the hippo lives visual
	public GameObject pauseButton;				// menu button
	public GameObject quitButton;					// menu button
	public GameObject specialButton;				// the special button you can use when receiving the favoritefruitcatch opportunity
	public TextMesh specialText;					// special button decorator

	public TextMesh streakText;					// text that shows player streak
	public GameObject pausedText;					// text that shows player log paused
	public TextMesh scoreText;					// text that shows player score
	public TextMesh highscoreText;				// text that shows player highscore
	public TextMesh multiplierText;				// text that shows player multiplier
	public TextMesh reduceText;					// multi-tap to quit text element

	public int pauseCounter = 1;					// 1 : paused   0 : not paused  anything else resets
	public static bool paused;						// this is how the hippo knows
	public static bool soundsOn = true;
	public static int soundCounter = 1;			// works with this ^^
	public static bool gameOver;					// this is how fruits know to stop spawning on gameover

	public Texture pauseTexture;					// menu buttons
	public Texture playTexture;					// menu buttons
	public Texture hippo1;						// hippo animator1
	public Texture hippo2;						// hippo animator2
	public Texture hippo3;						// hippo animator3
	public Texture heart3;						// heart logic tex 3
	public Texture heart2;						// heart logic tex 2
	public Texture heart1;						// heart logic tex 1
	public Texture heart0;						// heart logic tex 0
	public GameObject pausebutton1;				// menu buttons
	public GameObject pausebutton2;				// menu buttons
	public GameObject pausebutton3;				// menu buttons
	public GameObject pauseBG;					// menu decorator
	public TextMesh resumetexti;					// menu text
	public TextMesh retrytexti;					// menu text
	public Texture specialTexture1;				// on
	public Texture specialTexture2;				// off

	public Vector3 pos1;							// hippo lane1
	public Vector3 pos2;							// hippo lane2
	public Vector3 pos3;							// hippo lane3
	public Vector3 pos4;							// hippo lane4
	public Vector3 pos5;							// hippo lane5

	public int hippoPos = 3;						// default position
	public GameObject fruitOne;					// see below
	public GameObject fruitTwo;					// these show which fruit is currently the favorite to eat
	public GameObject fruitThree;					// fruitOne = first fruit, fruitTwo = second fruit, etc
	public GameObject fruitFour;
	public GameObject fruitFive;
	public Sprite fruit1;							// favorite fruit display
	public Sprite fruit2;							// favorite fruit display
	public Sprite fruit3;							// favorite fruit display
	public Sprite fruit4;							// favorite fruit display
	public Sprite fruit5;							// favorite fruit display
	public Sprite fruit1fade;						// faded fruit display
	public Sprite fruit2fade;						// faded fruit display
	public Sprite fruit3fade;						// faded fruit display
	public Sprite fruit4fade;						// faded fruit display
	public Sprite fruit5fade;						// faded fruit display
	public static int animate;					// controls animation sequences
	public static int goodFruit;					// displays the chosen fruit in its bright colors and then randomizes after every bite

	public GameObject fade1;						// transparent plane texture on cam
	public GameObject fade2;						// grey fade texture on cam
	public GameObject gameOverMenu;				// gameovermenu object
	public TextMesh gameoverscore;				// gameoverscore text
	public TextMesh gameoverhighscore;			// gameoverhighscore text
	
	void Start () 
		{
		// Random.Range with int arguments never returns the upper bound, so this gives 1 to 5. The
		// value 6, where every fruit counts, is only set by the special button.
		goodFruit = Random.Range(1,6);						// random favorite fruit on startup, also reset for restart

		fruitSpeed = 1;

		// Static fields keep their values across Application.LoadLevel. Retry reloads this scene,
		// so every static that a round changes has to be reset here.
		paused = false;
		score = 0;
		gameOver = false;
		// These flags are cleared as well, so nothing from another mode can stay in the game-over
		// state once this scene starts.
		Arcade.gameOver = false;
		TimeChallenge.gameOver = false;
		IAteTooMuch.gameOver = false;
		IHateBananas.gameOver = false;
		
		pauseCounter = 0;
		multiplier = 1;
		multiplierCounter = 0;
		lives = 3;
		hippoPos = 3;
		streak = 0;

		// PlayerPrefs.GetInt returns 0 when the key is missing, so sounds start off until "Sounds"
		// has been saved as 1.
		soundCounter = PlayerPrefs.GetInt("Sounds");

		Instantiate(fade1, new Vector3(0, 0, -11), Quaternion.identity);
		}
	
	void Update () 
		{
		// A new input coroutine starts every frame. Each one reads only touches in their Began
		// phase, so a single tap is handled once.
		StartCoroutine(Cast());														// input manager
		// The high score is read back from PlayerPrefs every frame. This lets the write further
		// down take effect on the very next frame.
		highscore = PlayerPrefs.GetInt("Picky HighScore");

		// text
		streakText.GetComponent<TextMesh>().text = "" + streak;						
		multiplierText.GetComponent<TextMesh>().text = "" + multiplier;				
		scoreText.GetComponent<TextMesh>().text = "" + score;                           
		highscoreText.GetComponent<TextMesh>().text = "" + highscore;             
		gameoverscore.GetComponent<TextMesh>().text = "score: " + score;
		gameoverhighscore.GetComponent<TextMesh>().text = "highscore: " + highscore;
		
		// sound toggle
		if(soundCounter == 1) {soundsOn = true;}									
		if(soundCounter == 0) {soundsOn = false;}

		// favorite fruit checker
		if(goodFruit == 1)
			{
			fruitOne.GetComponent<SpriteRenderer>().sprite = fruit1;
			fruitTwo.GetComponent<SpriteRenderer>().sprite = fruit2fade;
			fruitThree.GetComponent<SpriteRenderer>().sprite = fruit3fade;
			fruitFour.GetComponent<SpriteRenderer>().sprite = fruit4fade;
			fruitFive.GetComponent<SpriteRenderer>().sprite = fruit5fade;
			}

		if(goodFruit == 2)
			{
			fruitOne.GetComponent<SpriteRenderer>().sprite = fruit1fade;
			fruitTwo.GetComponent<SpriteRenderer>().sprite = fruit2;
			fruitThree.GetComponent<SpriteRenderer>().sprite = fruit3fade;
			fruitFour.GetComponent<SpriteRenderer>().sprite = fruit4fade;
			fruitFive.GetComponent<SpriteRenderer>().sprite = fruit5fade;
			}

		if(goodFruit == 3)
			{
			fruitOne.GetComponent<SpriteRenderer>().sprite = fruit1fade;
			fruitTwo.GetComponent<SpriteRenderer>().sprite = fruit2fade;
			fruitThree.GetComponent<SpriteRenderer>().sprite = fruit3;
			fruitFour.GetComponent<SpriteRenderer>().sprite = fruit4fade;
			fruitFive.GetComponent<SpriteRenderer>().sprite = fruit5fade;
			}

		if(goodFruit == 4)
			{
			fruitOne.GetComponent<SpriteRenderer>().sprite = fruit1fade;
			fruitTwo.GetComponent<SpriteRenderer>().sprite = fruit2fade;
			fruitThree.GetComponent<SpriteRenderer>().sprite = fruit3fade;
			fruitFour.GetComponent<SpriteRenderer>().sprite = fruit4;
			fruitFive.GetComponent<SpriteRenderer>().sprite = fruit5fade;
			}

		if(goodFruit == 5)
			{
			fruitOne.GetComponent<SpriteRenderer>().sprite = fruit1fade;
			fruitTwo.GetComponent<SpriteRenderer>().sprite = fruit2fade;
			fruitThree.GetComponent<SpriteRenderer>().sprite = fruit3fade;
			fruitFour.GetComponent<SpriteRenderer>().sprite = fruit4fade;
			fruitFive.GetComponent<SpriteRenderer>().sprite = fruit5;
			}

		if(goodFruit == 6)
			{
			fruitOne.GetComponent<SpriteRenderer>().sprite = fruit1;
			fruitTwo.GetComponent<SpriteRenderer>().sprite = fruit2;
			fruitThree.GetComponent<SpriteRenderer>().sprite = fruit3;
			fruitFour.GetComponent<SpriteRenderer>().sprite = fruit4;
			fruitFive.GetComponent<SpriteRenderer>().sprite = fruit5;
			}

		// activate free favorite catch on the button after 10 streak
		if(streak >= 10)
			{
			specialButton.renderer.material.SetTexture("_MainTex", specialTexture1);	
			}

		if(streak < 10)
			{
			specialButton.renderer.material.SetTexture("_MainTex", specialTexture2);
			}

		// works with this v1
		if(animate > 1) {animate = 0;}
		
		if(animate == 1)
			{
			StartCoroutine(Eat());
			animate = 0;
			}
		
		// works with this v2
		if(pauseCounter == 0) {paused = false;}
		if(pauseCounter == 1) {paused = true;}
		if(pauseCounter > 1) {pauseCounter = 0;}
		
		// this activates the pause menu if paused is true
		if(paused)
			{
			pauseButton.renderer.material.SetTexture("_MainTex", playTexture);
			pausedText.renderer.enabled = true;
			pausebutton1.renderer.enabled = true;
			pausebutton2.renderer.enabled = true;
			pausebutton3.renderer.enabled = true;
			resumetexti.renderer.enabled = true;
			retrytexti.renderer.enabled = true;
			pauseBG.renderer.enabled = true;
			
			pausebutton1.collider2D.enabled = true;
			pausebutton2.collider2D.enabled = true;
			pausebutton3.collider2D.enabled = true;
			pauseBG.collider2D.enabled = true;
			}

		// when hippo is not paused disable the pause menu
		if(paused == false)
			{
			pauseButton.renderer.material.SetTexture("_MainTex", pauseTexture);
			pausedText.renderer.enabled = false;
			pausebutton1.renderer.enabled = false;
			pausebutton2.renderer.enabled = false;
			pausebutton3.renderer.enabled = false;
			pauseBG.renderer.enabled = false;
			
			pausebutton1.collider2D.enabled = false;
			pausebutton2.collider2D.enabled = false;
			pausebutton3.collider2D.enabled = false;
			pauseBG.collider2D.enabled = false;
			
			resumetexti.renderer.enabled = false;
			retrytexti.renderer.enabled = false;
			}
		
		// The check uses >= and not >, so a score equal to the stored record is written again. The
		// stored record therefore never drops below the current score.
		if(score >= highscore)
			{
			PlayerPrefs.SetInt("Picky HighScore", score);
			}
		
		// The counter has to pass 6, so it takes 7 correct catches in a row to raise the
		// multiplier by one. The line below caps it: starting from 1, it reaches 5 after 28
		// correct catches. A wrong catch sets both back.
		if(multiplierCounter > 6)	{multiplier += 1; multiplierCounter = 0;}		// caps at five
		if(multiplier >= 5) {multiplier = 5;}
		
		// The wrap is applied before the position lookup, so hippoPos is always 1 to 5 when
		// transform.position is set.
		if(hippoPos > 5)		{hippoPos = 1;}										// closed circuit of the lanes
		if(hippoPos < 1)		{hippoPos = 5;}										// So when go right on the far right, you'll go to the far left

		// controls the position you are currently in
		if(hippoPos ==1)		{transform.position = pos1;}
		if(hippoPos ==2)		{transform.position = pos2;}
		if(hippoPos ==3)		{transform.position = pos3;}
		if(hippoPos ==4)		{transform.position = pos4;}
		if(hippoPos ==5)		{transform.position = pos5;}
		
		// displays heart visual correct to current life number
		if(lives ==3)			{heart.renderer.material.SetTexture("_MainTex", heart3);}
		if(lives ==2)			{heart.renderer.material.SetTexture("_MainTex", heart2);}
		if(lives ==1)			{heart.renderer.material.SetTexture("_MainTex", heart1);}
		// Reaching zero lives sets gameOver, which blocks lane and pause input in Cast. The fruit
		// spawners also read this flag.
		if(lives ==0)			{heart.renderer.material.SetTexture("_MainTex", heart0); gameOver = true; StartCoroutine(Die());}

		}//update()
	
	/// <summary>
	/// The outer branch picks the current favourite and the inner checks match the tag of the fruit
	/// that was hit. A tag that matches no branch is ignored and does not destroy the object.
	/// </summary>
	void OnCollisionEnter(Collision collision) {										// interaction

		// if the changing goodfruit is FruitOne
		if(goodFruit == 1)
			{
			if(collision.gameObject.tag == "FruitOne")
				{
				animate = 1;
				// A correct catch adds the current multiplier. For example, with the multiplier at
				// 3 the score goes up by 3.
				score += 1 * multiplier;
				multiplierCounter += 1;
				Destroy(collision.gameObject);
				// goodFruit changes inside the block that matched, but the tag checks that follow
				// test the same object again. Those are other tags, so one collision is scored at
				// most once.
				goodFruit = Random.Range(1,6);				// randomize the favorite fruit that is required to get them to eat
				streak += 1;
					if(soundsOn)
						{
						audio.PlayOneShot(nom, 1.0f);
						}
				}
				if(collision.gameObject.tag == "FruitTwo")			// wrong catch
						{
						animate = 1;
						// A wrong catch costs a life and resets the multiplier progress. The
						// streak is kept, so a special that has already been earned is not lost.
						lives -= 1;
						multiplierCounter = 0;
						multiplier = 1;
						Destroy(collision.gameObject);
						goodFruit = Random.Range(1,6);
						Debug.Log("NotApple2");
						if(soundsOn)
							{
							audio.PlayOneShot(yuck, 0.5F);
							}
						}
						if(collision.gameObject.tag == "FruitThree")		// wrong catch
						{
						animate = 1;
						lives -= 1;
						multiplierCounter = 0;
						multiplier = 1;
						Destroy(collision.gameObject);
						goodFruit = Random.Range(1,6);
						Debug.Log("NotApple3");
						if(soundsOn)
							{
							audio.PlayOneShot(yuck, 0.5F);
							}
						}
						if(collision.gameObject.tag == "FruitFour")		// wrong catch
						{
						animate = 1;
						lives -= 1;
						multiplierCounter = 0;
						multiplier = 1;
						Destroy(collision.gameObject);
						goodFruit = Random.Range(1,6);
						Debug.Log("NotApple4");
						if(soundsOn)
							{
							audio.PlayOneShot(yuck, 0.5F);
							}
						}
						if(collision.gameObject.tag == "FruitFive")		// wrong catch
						{
						animate = 1;
						lives -= 1;
						multiplierCounter = 0;
						multiplier = 1;
						Destroy(collision.gameObject);
						goodFruit = Random.Range(1,6);
						Debug.Log("NotApple5");
						if(soundsOn)
							{
							audio.PlayOneShot(yuck, 0.5F);
							}
						}
			}

		// if the changing goodfruit is FruitTwo
		else if(goodFruit == 2)																																					
			{
			if(collision.gameObject.tag == "FruitTwo")
				{
				animate = 1;
				score += 1 * multiplier;
				multiplierCounter += 1;
				Destroy(collision.gameObject);
				goodFruit = Random.Range(1,6);				
				streak += 1;
					if(soundsOn)
						{
						audio.PlayOneShot(nom, 1.0f);
						}
				}
				if(collision.gameObject.tag == "FruitOne")			// wrong catch
						{
						animate = 1;
						lives -= 1;
						multiplierCounter = 0;
						multiplier = 1;
						Destroy(collision.gameObject);
						goodFruit = Random.Range(1,6);
						Debug.Log("ELSE");
						if(soundsOn)
							{
							audio.PlayOneShot(yuck, 0.5F);
							}
						}
				if(collision.gameObject.tag == "FruitThree")		// wrong catch
						{
						animate = 1;
						lives -= 1;
						multiplierCounter = 0;
						multiplier = 1;
						Destroy(collision.gameObject);
						goodFruit = Random.Range(1,6);
						Debug.Log("ELSE");
						if(soundsOn)
							{
							audio.PlayOneShot(yuck, 0.5F);
							}
						}
				if(collision.gameObject.tag == "FruitFour")		// wrong catch
						{
						animate = 1;
						lives -= 1;
						multiplierCounter = 0;
						multiplier = 1;
						Destroy(collision.gameObject);
						goodFruit = Random.Range(1,6);
						Debug.Log("ELSE");
						if(soundsOn)
							{
							audio.PlayOneShot(yuck, 0.5F);
							}
						}
				if(collision.gameObject.tag == "FruitFive")		// wrong catch
						{
						animate = 1;
						lives -= 1;
						multiplierCounter = 0;
						multiplier = 1;
						Destroy(collision.gameObject);
						goodFruit = Random.Range(1,6);
						Debug.Log("ELSE");
						if(soundsOn)
							{
							audio.PlayOneShot(yuck, 0.5F);
							}
						}
			}

		// if the changing goodfruit is FruitThree
		else if(goodFruit == 3)
			{
			if(collision.gameObject.tag == "FruitThree")
				{
				animate = 1;
				score += 1 * multiplier;
				multiplierCounter += 1;
				Destroy(collision.gameObject);
				goodFruit = Random.Range(1,6);				
				streak += 1;
					if(soundsOn)
						{
						audio.PlayOneShot(nom, 1.0f);
						}
				}
				if(collision.gameObject.tag == "FruitOne")			// wrong catch
						{
						goodFruit = Random.Range(1,6);
						animate = 1;
						lives -= 1;
						multiplierCounter = 0;
						multiplier = 1;
						Destroy(collision.gameObject);
						Debug.Log("ELSE");
						if(soundsOn)
							{
							audio.PlayOneShot(yuck, 0.5F);
							}
						}
				if(collision.gameObject.tag == "FruitTwo")			// wrong catch
						{
						animate = 1;
						lives -= 1;
						multiplierCounter = 0;
						multiplier = 1;
						Destroy(collision.gameObject);
						goodFruit = Random.Range(1,6);
						Debug.Log("ELSE");
						if(soundsOn)
							{
							audio.PlayOneShot(yuck, 0.5F);
							}
						}
				if(collision.gameObject.tag == "FruitFour")		// wrong catch
						{
						animate = 1;
						lives -= 1;
						multiplierCounter = 0;
						multiplier = 1;
						Destroy(collision.gameObject);
						goodFruit = Random.Range(1,6);
						Debug.Log("ELSE");
						if(soundsOn)
							{
							audio.PlayOneShot(yuck, 0.5F);
							}
						}
				if(collision.gameObject.tag == "FruitFive")		// wrong catch
						{
						animate = 1;
						lives -= 1;
						multiplierCounter = 0;
						multiplier = 1;
						Destroy(collision.gameObject);
						goodFruit = Random.Range(1,6);
						Debug.Log("ELSE");
						if(soundsOn)
							{
							audio.PlayOneShot(yuck, 0.5F);
							}
						}
			}

		// if the changing goodfruit is FruitFour
		else if(goodFruit == 4)
			{
			if(collision.gameObject.tag == "FruitFour")
				{
				animate = 1;
				score += 1 * multiplier;
				multiplierCounter += 1;
				Destroy(collision.gameObject);
				goodFruit = Random.Range(1,6);				
				streak += 1;
					if(soundsOn)
						{
						audio.PlayOneShot(nom, 1.0f);
						}
				}
				if(collision.gameObject.tag == "FruitOne")			// wrong catch
						{
						animate = 1;
						lives -= 1;
						multiplierCounter = 0;
						multiplier = 1;
						Destroy(collision.gameObject);
						goodFruit = Random.Range(1,6);
						Debug.Log("ELSE");
						if(soundsOn)
							{
							audio.PlayOneShot(yuck, 0.5F);
							}
						}
				if(collision.gameObject.tag == "FruitThree")		// wrong catch
						{
						animate = 1;
						lives -= 1;
						multiplierCounter = 0;
						multiplier = 1;
						Destroy(collision.gameObject);
						goodFruit = Random.Range(1,6);
						Debug.Log("ELSE");
						if(soundsOn)
							{
							audio.PlayOneShot(yuck, 0.5F);
							}
						}
				if(collision.gameObject.tag == "FruitTwo")			// wrong catch
						{
						animate = 1;
						lives -= 1;
						multiplierCounter = 0;
						multiplier = 1;
						Destroy(collision.gameObject);
						goodFruit = Random.Range(1,6);
						Debug.Log("ELSE");
						if(soundsOn)
							{
							audio.PlayOneShot(yuck, 0.5F);
							}
						}
				if(collision.gameObject.tag == "FruitFive")		// wrong catch
						{
						animate = 1;
						lives -= 1;
						multiplierCounter = 0;
						multiplier = 1;
						Destroy(collision.gameObject);
						goodFruit = Random.Range(1,6);
						Debug.Log("ELSE");
						if(soundsOn)
							{
							audio.PlayOneShot(yuck, 0.5F);
							}
						}
			}

		// if the changing goodfruit is FruitFive
		else if(goodFruit == 5)
			{
			if(collision.gameObject.tag == "FruitFive")
				{
				animate = 1;
				score += 1 * multiplier;
				multiplierCounter += 1;
				Destroy(collision.gameObject);
				goodFruit = Random.Range(1,6);				
				streak += 1;
					if(soundsOn)
						{
						audio.PlayOneShot(nom, 1.0f);
						}
				}
				if(collision.gameObject.tag == "FruitOne")			// wrong catch
						{
						animate = 1;
						lives -= 1;
						multiplierCounter = 0;
						multiplier = 1;
						Destroy(collision.gameObject);
						goodFruit = Random.Range(1,6);
						Debug.Log("ELSE");
						if(soundsOn)
							{
							audio.PlayOneShot(yuck, 0.5F);
							}
						}
				if(collision.gameObject.tag == "FruitThree")		// wrong catch
						{
						animate = 1;
						lives -= 1;
						multiplierCounter = 0;
						multiplier = 1;
						Destroy(collision.gameObject);
						goodFruit = Random.Range(1,6);
						Debug.Log("ELSE");
						if(soundsOn)
							{
							audio.PlayOneShot(yuck, 0.5F);
							}
						}
				if(collision.gameObject.tag == "FruitFour")		// wrong catch
						{
						animate = 1;
						lives -= 1;
						multiplierCounter = 0;
						multiplier = 1;
						Destroy(collision.gameObject);
						goodFruit = Random.Range(1,6);
						Debug.Log("ELSE");
						if(soundsOn)
							{
							audio.PlayOneShot(yuck, 0.5F);
							}
						}
				if(collision.gameObject.tag == "FruitTwo")			// wrong catch
						{
						animate = 1;
						lives -= 1;
						multiplierCounter = 0;
						multiplier = 1;
						Destroy(collision.gameObject);
						goodFruit = Random.Range(1,6);
						Debug.Log("ELSE");
						if(soundsOn)
							{
							audio.PlayOneShot(yuck, 0.5F);
							}
						}
			}

		// if the changing goodfruit is everything (special)
		else if(goodFruit == 6)
			{
			if(collision.gameObject.tag == "FruitOne")
				{
				animate = 1;
				score += 1 * multiplier;
				multiplierCounter += 1;
				Destroy(collision.gameObject);
				goodFruit = Random.Range(1,6);				
				streak += 1;
					if(soundsOn)
						{
						audio.PlayOneShot(nom, 1.0f);
						}
				}

			if(collision.gameObject.tag == "FruitTwo")
				{
				animate = 1;
				score += 1 * multiplier;
				multiplierCounter += 1;
				Destroy(collision.gameObject);
				goodFruit = Random.Range(1,6);				
				streak += 1;
					if(soundsOn)
						{
						audio.PlayOneShot(nom, 1.0f);
						}
				}

			if(collision.gameObject.tag == "FruitThree")
				{
				animate = 1;
				score += 1 * multiplier;
				multiplierCounter += 1;
				Destroy(collision.gameObject);
				goodFruit = Random.Range(1,6);				
				streak += 1;
					if(soundsOn)
						{
						audio.PlayOneShot(nom, 1.0f);
						}
				}

			if(collision.gameObject.tag == "FruitFour")
				{
				animate = 1;
				score += 1 * multiplier;
				multiplierCounter += 1;
				Destroy(collision.gameObject);
				goodFruit = Random.Range(1,6);				
				streak += 1;
					if(soundsOn)
						{
						audio.PlayOneShot(nom, 1.0f);
						}
				}

			if(collision.gameObject.tag == "FruitFive")
				{
				animate = 1;
				score += 1 * multiplier;
				multiplierCounter += 1;
				Destroy(collision.gameObject);
				goodFruit = Random.Range(1,6);				
				streak += 1;
					if(soundsOn)
						{
						audio.PlayOneShot(nom, 1.0f);
						}
				}

			}
		
		}//Collision
	
	/// <summary>
	/// Input is handled as a coroutine so the scene-change buttons can wait 1 second for the fade
	/// to play before loading.
	/// </summary>
	IEnumerator Cast() 							// INPUT MANAGER
		{
		for (int i = 0; i < Input.touchCount; ++i) 
			{
			Vector2 test = Camera.main.ScreenToWorldPoint(Input.GetTouch(i).position);
			if(Input.GetTouch(i).phase == TouchPhase.Began)
				{
				RaycastHit2D hit;
				// The ray starts at the touch's world point, so a hit is the collider under the
				// finger.
				hit = Physics2D.Raycast(test, Vector2.zero);
				if(hit.collider && hit.collider.gameObject == leftButton && paused == false && gameOver == false) 
					{
					hippoPos -=1;																// decrease to move left one lane
					}

				if(hit.collider && hit.collider.gameObject == rightButton && paused == false && gameOver == false) 
					{
					hippoPos +=1;																// icrease to move right one lane
					}

				if(hit.collider && hit.collider.gameObject == retryButton) 
					{
					// The same trigger is set on retry, pause and death.
					AdMobTooMuch.trigger = true;
					Instantiate(fade2, new Vector3(16,0,-11), Quaternion.identity);
					yield return new WaitForSeconds(1.0F);
					Application.LoadLevel(Application.loadedLevel);
					}

				if(hit.collider && hit.collider.gameObject == pausebutton2) 
					{
					AdMobTooMuch.trigger = true;
					Instantiate(fade2, new Vector3(16,0,-11), Quaternion.identity);
					yield return new WaitForSeconds(1.0F);
					Application.LoadLevel(Application.loadedLevel);
					}

				if(hit.collider && hit.collider.gameObject == pauseButton && gameOver == false) 
					{
					AdMobTooMuch.trigger = true;
					// The pause tap only raises the counter; Update turns that value into the
					// paused state.
					pauseCounter += 1;														//	activates paused state
					}

				if(hit.collider && hit.collider.gameObject == pausebutton1 && gameOver == false) 
					{
					AdMobTooMuch.trigger = true;
					pauseCounter += 1;														//	activates paused state
					}

				if(hit.collider && hit.collider.gameObject == quitButton) 
					{
					Instantiate(fade2, new Vector3(16,0,-11), Quaternion.identity);
					yield return new WaitForSeconds(1.0F);
					Application.LoadLevel("Menu");
					}

				if(hit.collider && hit.collider.gameObject == pausebutton3) 
					{
					Instantiate(fade2, new Vector3(16,0,-11), Quaternion.identity);
					yield return new WaitForSeconds(1.0F);
					Application.LoadLevel("Menu");
					}

				// Buying the special costs 10 streak. For example, a streak of 23 becomes 13,
				// which still leaves enough for one more purchase.
				if(hit.collider && hit.collider.gameObject == specialButton && streak >=10)	
					{													// favorite catch
					if(soundsOn)
							{
							audio.PlayOneShot(ding, 1.0F);
							}
					goodFruit = 6;
					streak -= 10;
					}
				}	// if began
			}	// for
		}	// cast
	
	/// <summary>
	/// Plays two frames of 0.1 seconds each, then goes back to the idle texture, so a catch
	/// animates for about 0.2 seconds.
	/// </summary>
	IEnumerator Eat() 							// HIPPO ANIMATION MANAGER (eat)
		{
		renderer.material.SetTexture("_MainTex", hippo2);
		yield return new WaitForSeconds(0.1F);
		renderer.material.SetTexture("_MainTex", hippo3);
		yield return new WaitForSeconds(0.1F);
		renderer.material.SetTexture("_MainTex", hippo1);
		}

	/// <summary>
	/// After a 0.1 second delay the hippo is left showing the hippo3 frame.
	/// </summary>
	IEnumerator Die() 							// HIPPO ANIMATION MANAGER (die)
		{
		AdMobTooMuch.trigger = true;
		yield return new WaitForSeconds(0.1F);
		renderer.material.SetTexture("_MainTex", hippo3);
		}

	}
