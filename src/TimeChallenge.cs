/*
 * Runs the time challenge mode. Static fields hold the score, streak, multiplier, timer, and the
 * pause and sound state. The falling-object scripts change these fields on collision, and Update
 * reads them every frame to redraw the texts, store the high score, light the time bars as the
 * timer rises and place the hippo at one of five positions. Touches go through the Cast coroutine,
 * which moves the hippo, pauses, restarts or quits, or spends a 20 streak to pull the timer back.
 * The round ends once the timer passes 40.
 */
using UnityEngine;
using System.Collections;

public class TimeChallenge : MonoBehaviour
{
	public GameObject[] timeBars;
	/// <summary>
	/// Rises by 0.5 per second of unpaused play. Each missed fruit adds 1 and each hurt that hits
	/// the hippo adds 3.
	/// </summary>
	public static float timer;
	public Material green;
	public Material gray;
	/// <summary>
	/// These fields are static so the fruit and hurt scripts can change them without a reference.
	/// They keep their values across scene loads, which is why Start resets them.
	/// </summary>
	public static int score;
	public static int highScore;
	/// <summary>
	/// Kept between 1 and 5 by Update; a miss or a hurt sets it back to 1.
	/// </summary>
	public static int multiplier;
	/// <summary>
	/// Counts catches since the last multiplier step; Update raises the multiplier once this passes
	/// 10.
	/// </summary>
	public static int multiplierCounter;
	public static float fruitSpeed = 1;
	public static int streak;
	/// <summary>
	/// 0 means running and 1 means paused; Update wraps a second press, which gives 2, back to 0.
	/// </summary>
	public static int pauseCounter;
	/// <summary>
	/// Raised by each catch or hurt; Update plays the eat animation when it finds exactly 1.
	/// </summary>
	public static int animate;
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
	public static bool paused;
	public static bool gameOver;
	public Texture canPress;
	public Texture cantPress;
	public Texture pauseTexture;
	public Texture resumeTexture;
	public Texture hippo1;
	public Texture hippo2;
	public Texture hippo3;
	public GameObject pausebutton1;
	public GameObject pausebutton2;
	public GameObject pausebutton3;
	public GameObject pauseBG;
	public TextMesh resumetexti;
	public TextMesh retrytexti;
	/// <summary>
	/// Index of the hippo's position, 1 to 5, mapped to pos1 through pos5 in Update.
	/// </summary>
	public int hippoPos = 1;
	public Vector3 pos1;
	public Vector3 pos2;
	public Vector3 pos3;
	public Vector3 pos4;
	public Vector3 pos5;
	public AudioClip yuck;
	public AudioClip nom;
	public AudioClip ding;
	public static bool soundsOn = true;
	/// <summary>
	/// Mirrors the "Sounds" preference: 1 turns sounds on and 0 turns them off.
	/// </summary>
	public static int soundCounter = 1;
	public GameObject fade1;
	public GameObject fade2;
	public GameObject gameOverMenu;
	public TextMesh gameoverscore;
	public TextMesh gameoverhighscore;

	// Use this for initialization
	void Start ()
	{
		// Starting at -4 delays the first lit bar by 8 seconds, since the timer rises 0.5 per
		// second.
		timer = -4;
		hippoPos = 3;
		multiplier = 1;
		multiplierCounter = 0;
		gameOver = false;
		// Clears the game-over flags of the other modes too, as those statics survive from an
		// earlier scene.
		Arcade.gameOver = false;
		Picky.gameOver = false;
		IAteTooMuch.gameOver = false;
		IHateBananas.gameOver = false;
		paused = false;
		pauseCounter = 0;
		fruitSpeed = 1;
		score = 0;
		streak = 0;
		// GetInt returns 0 when the key has never been set, which leaves sounds off.
		soundCounter = PlayerPrefs.GetInt ("Sounds");

		Instantiate (fade1, new Vector3 (0, 0, -11), Quaternion.identity);
	}

	// Update is called once per frame
	void Update ()
	{
		// A new Cast coroutine starts every frame. One that is waiting after a retry or quit tap
		// keeps running alongside the newer ones.
		StartCoroutine (Cast ());

		scoreText.GetComponent<TextMesh> ().text = "" + score;

		// Read back every frame, so a high score written further down shows on the next frame.
		highScore = PlayerPrefs.GetInt ("TimeTrial HighScore");

		highScoreText.GetComponent<TextMesh> ().text = "" + highScore;

		multiplierText.GetComponent<TextMesh> ().text = "" + multiplier;

		streakText.GetComponent<TextMesh> ().text = "" + streak;

		gameoverscore.GetComponent<TextMesh> ().text = "score: " + score;
		gameoverhighscore.GetComponent<TextMesh> ().text = "highscore: " + highScore;

		if (soundCounter == 1) {
			soundsOn = true;
		}

		if (soundCounter == 0) {
			soundsOn = false;
		}

		// Raises the multiplier on the 11th catch since the last step. For example, 11 straight
		// catches take it from 1 to 2, and 44 reach the cap of 5.
		if (multiplierCounter > 10) {
			multiplier++;
			multiplierCounter = 0;
		}

		if (multiplier >= 5) {
			multiplier = 5;
		}

		// Written whenever the score equals or beats the stored value, so the stored high score
		// follows the live score during a record run.
		if (score >= highScore) {
			PlayerPrefs.SetInt ("TimeTrial HighScore", score);
		}

		// Values above 1, such as two hits in one frame, are dropped to 0 without any animation.
		if (animate > 1) {
			animate = 0;
		}

		if (animate == 1) {
			StartCoroutine (Eat ());
			animate = 0;
		}

		// The order matters: a counter of 2 matches neither 0 nor 1, so paused keeps its old value
		// for this frame. The counter is then reset, and paused turns false on the next frame.
		if (pauseCounter == 0) {
			paused = false;
		}

		if (pauseCounter == 1) {
			paused = true;
		}

		if (pauseCounter > 1) {
			pauseCounter = 0;
		}

		// While paused, the pause menu's renderers and 2D colliders are turned on, so its buttons
		// can be hit by the raycasts in Cast.
		if (paused) {
			pauseButton.GetComponent<Renderer> ().material.SetTexture ("_MainTex", resumeTexture);
			pausedText.GetComponent<Renderer> ().enabled = true;

			pausebutton1.GetComponent<Renderer> ().enabled = true;
			pausebutton2.GetComponent<Renderer> ().enabled = true;
			pausebutton3.GetComponent<Renderer> ().enabled = true;
			resumetexti.GetComponent<Renderer> ().enabled = true;
			retrytexti.GetComponent<Renderer> ().enabled = true;
			pauseBG.GetComponent<Renderer> ().enabled = true;

			pausebutton1.GetComponent<Collider2D> ().enabled = true;
			pausebutton2.GetComponent<Collider2D> ().enabled = true;
			pausebutton3.GetComponent<Collider2D> ().enabled = true;
			pauseBG.GetComponent<Collider2D> ().enabled = true;
		}

		if (!paused) {
			// The timer advances only while unpaused; the game-over flag does not stop it.
			timer += 0.5f * Time.deltaTime;
			pauseButton.GetComponent<Renderer> ().material.SetTexture ("_MainTex", pauseTexture);
			pausedText.GetComponent<Renderer> ().enabled = false;

			pausebutton1.GetComponent<Renderer> ().enabled = false;
			pausebutton2.GetComponent<Renderer> ().enabled = false;
			pausebutton3.GetComponent<Renderer> ().enabled = false;
			pauseBG.GetComponent<Renderer> ().enabled = false;

			pausebutton1.GetComponent<Collider2D> ().enabled = false;
			pausebutton2.GetComponent<Collider2D> ().enabled = false;
			pausebutton3.GetComponent<Collider2D> ().enabled = false;
			pauseBG.GetComponent<Collider2D> ().enabled = false;

			resumetexti.GetComponent<Renderer> ().enabled = false;
			retrytexti.GetComponent<Renderer> ().enabled = false;
		}

		// The minus-time button shows the pressable texture only while a 20 streak is there to
		// spend.
		if (streak >= 20) {
			minusTimeButton.GetComponent<Renderer> ().material.SetTexture ("_MainTex", canPress);
		}

		if (streak < 20) {
			minusTimeButton.GetComponent<Renderer> ().material.SetTexture ("_MainTex", cantPress);
		}


		// Bar k turns green once the timer passes k + 1, and bar 0 already once it passes 0.
		// timeBars must hold at least 40 entries. Bars only ever turn green here; only Cast paints
		// them gray again.
		if (timer > 0) {
			timeBars [0].GetComponent<Renderer> ().material = green;
		}

		if (timer > 1) {
			timeBars [0].GetComponent<Renderer> ().material = green;
		}

		if (timer > 2) {
			timeBars [1].GetComponent<Renderer> ().material = green;
		}

		if (timer > 3) {
			timeBars [2].GetComponent<Renderer> ().material = green;
		}

		if (timer > 4) {
			timeBars [3].GetComponent<Renderer> ().material = green;
		}

		if (timer > 5) {
			timeBars [4].GetComponent<Renderer> ().material = green;
		}

		if (timer > 6) {
			timeBars [5].GetComponent<Renderer> ().material = green;
		}

		if (timer > 7) {
			timeBars [6].GetComponent<Renderer> ().material = green;
		}

		if (timer > 8) {
			timeBars [7].GetComponent<Renderer> ().material = green;
		}

		if (timer > 9) {
			timeBars [8].GetComponent<Renderer> ().material = green;
		}

		if (timer > 10) {
			timeBars [9].GetComponent<Renderer> ().material = green;
		}

		if (timer > 11) {
			timeBars [10].GetComponent<Renderer> ().material = green;
		}

		if (timer > 12) {
			timeBars [11].GetComponent<Renderer> ().material = green;
		}

		if (timer > 13) {
			timeBars [12].GetComponent<Renderer> ().material = green;
		}

		if (timer > 14) {
			timeBars [13].GetComponent<Renderer> ().material = green;
		}

		if (timer > 15) {
			timeBars [14].GetComponent<Renderer> ().material = green;
		}

		if (timer > 16) {
			timeBars [15].GetComponent<Renderer> ().material = green;
		}

		if (timer > 17) {
			timeBars [16].GetComponent<Renderer> ().material = green;
		}

		if (timer > 18) {
			timeBars [17].GetComponent<Renderer> ().material = green;
		}

		if (timer > 19) {
			timeBars [18].GetComponent<Renderer> ().material = green;
		}

		if (timer > 20) {
			timeBars [19].GetComponent<Renderer> ().material = green;
		}

		if (timer > 21) {
			timeBars [20].GetComponent<Renderer> ().material = green;
		}

		if (timer > 22) {
			timeBars [21].GetComponent<Renderer> ().material = green;
		}

		if (timer > 23) {
			timeBars [22].GetComponent<Renderer> ().material = green;
		}

		if (timer > 24) {
			timeBars [23].GetComponent<Renderer> ().material = green;
		}

		if (timer > 25) {
			timeBars [24].GetComponent<Renderer> ().material = green;
		}

		if (timer > 26) {
			timeBars [25].GetComponent<Renderer> ().material = green;
		}

		if (timer > 27) {
			timeBars [26].GetComponent<Renderer> ().material = green;
		}

		if (timer > 28) {
			timeBars [27].GetComponent<Renderer> ().material = green;
		}

		if (timer > 29) {
			timeBars [28].GetComponent<Renderer> ().material = green;
		}

		if (timer > 30) {
			timeBars [29].GetComponent<Renderer> ().material = green;
		}

		if (timer > 31) {
			timeBars [30].GetComponent<Renderer> ().material = green;
		}

		if (timer > 32) {
			timeBars [31].GetComponent<Renderer> ().material = green;
		}

		if (timer > 33) {
			timeBars [32].GetComponent<Renderer> ().material = green;
		}

		if (timer > 34) {
			timeBars [33].GetComponent<Renderer> ().material = green;
		}


		if (timer > 35) {
			timeBars [34].GetComponent<Renderer> ().material = green;
		}

		if (timer > 36) {
			timeBars [35].GetComponent<Renderer> ().material = green;
		}

		if (timer > 37) {
			timeBars [36].GetComponent<Renderer> ().material = green;
		}

		if (timer > 38) {
			timeBars [37].GetComponent<Renderer> ().material = green;
		}

		if (timer > 39) {
			timeBars [38].GetComponent<Renderer> ().material = green;
		}

		// Passing 40 ends the round. With no misses, hurts or time spent, the timer goes from -4
		// to 40 in 88 seconds. Both flags stay set on every later frame while the timer stays
		// above 40.
		if (timer > 40) {
			timeBars [39].GetComponent<Renderer> ().material = green;

			gameOver = true;

			AdMobTooMuch.trigger = true;

		}

		// The wrap runs after placement. A right tap at position 5 gives 6, which matches no
		// position on that frame; it becomes 1 and the hippo jumps to pos1 on the next frame, so
		// moving past either edge comes in from the other side.
		if (hippoPos == 1) {
			transform.position = pos1;
		}

		if (hippoPos == 2) {
			transform.position = pos2;
		}

		if (hippoPos == 3) {
			transform.position = pos3;
		}

		if (hippoPos == 4) {
			transform.position = pos4;
		}

		if (hippoPos == 5) {
			transform.position = pos5;
		}

		if (hippoPos > 5) {
			hippoPos = 1;
		}

		if (hippoPos < 1) {
			hippoPos = 5;
		}
	}

	/// <summary>
	/// Handles each touch that begins this frame by raycasting at its world point and comparing the
	/// hit object with each button. Left and right are ignored while paused or after game over; the
	/// other buttons always respond. Retry and quit spawn the fade object, wait one second, then
	/// load a level, so any later touches of that frame are handled only after the wait.
	/// </summary>
	IEnumerator Cast ()
	{
		for (int i = 0; i < Input.touchCount; i++) {
			
			Vector2 test = (Vector2)Camera.main.ScreenToWorldPoint (Input.GetTouch (i).position);
			
			if (Input.GetTouch (i).phase == TouchPhase.Began) {
				
				RaycastHit2D hit = Physics2D.Raycast (test, Vector2.zero);
				
				if (hit.collider && hit.collider.gameObject == leftButton && !paused && !gameOver) {
					hippoPos--;
				}
				
				if (hit.collider && hit.collider.gameObject == rightButton && !paused && !gameOver) {
					hippoPos++;
				}
				
				// Retry and the pause menu's second button both reload the current level after the
				// fade.
				if (hit.collider && hit.collider.gameObject == retryButton) {
					AdMobTime.trigger = true;
					Instantiate (fade2, new Vector3 (16, 0, -11), Quaternion.identity);
					yield return new WaitForSeconds (1.0f);
					Application.LoadLevel (Application.loadedLevel);
				}

				if (hit.collider && hit.collider.gameObject == pausebutton2) {
					AdMobTime.trigger = true;
					Instantiate (fade2, new Vector3 (16, 0, -11), Quaternion.identity);
					yield return new WaitForSeconds (1.0f);
					Application.LoadLevel (Application.loadedLevel);
				}
				
				// The pause button and the pause menu's first button both step the counter, so
				// each toggles between paused and running.
				if (hit.collider && hit.collider.gameObject == pauseButton) {
					AdMobTime.trigger = true;
					pauseCounter++;
				}

				if (hit.collider && hit.collider.gameObject == pausebutton1) {
					AdMobTime.trigger = true;
					pauseCounter++;
				}
				
				// Quit and the pause menu's third button both return to the Menu scene after the
				// fade.
				if (hit.collider && hit.collider.gameObject == quitButton) {

					Instantiate (fade2, new Vector3 (16, 0, -11), Quaternion.identity);
					yield return new WaitForSeconds (1.0f);
					Application.LoadLevel ("Menu");
				}

				if (hit.collider && hit.collider.gameObject == pausebutton3) {

					Instantiate (fade2, new Vector3 (16, 0, -11), Quaternion.identity);
					yield return new WaitForSeconds (1.0f);
					Application.LoadLevel ("Menu");
				}
				
				// Spending a 20 streak pulls the bar back by 2.5, which is 5 seconds of running
				// time; every bar turns gray and Update lights again those the timer still passes.
				if (hit.collider && hit.collider.gameObject == minusTimeButton && streak >= 20) {
					if (soundsOn) {
						GetComponent<AudioSource> ().PlayOneShot (ding, 1f);	
					}
					timer -= 2.5f;
					// For example, a streak of 25 leaves 5 after spending, and pressing again
					// waits until the streak is back at 20.
					streak -= 20;
					for (int b = 0; b < timeBars.Length; b++) {
						timeBars [b].GetComponent<Renderer> ().material = gray;
					}
				}


				
			}
		}
	}

	/// <summary>
	/// Plays a short eating animation of about 0.2 seconds: hippo2, then hippo3, then back to the
	/// resting hippo1 texture.
	/// </summary>
	IEnumerator Eat ()
	{
		GetComponent<Renderer> ().material.SetTexture ("_MainTex", hippo2);
		yield return new WaitForSeconds (0.1f);
		GetComponent<Renderer> ().material.SetTexture ("_MainTex", hippo3);
		yield return new WaitForSeconds (0.1f);
		GetComponent<Renderer> ().material.SetTexture ("_MainTex", hippo1);
	}

	/// <summary>
	/// Only plays sounds here. Scoring, streak and timer changes are made by the scripts on the
	/// falling objects. The "yuck" sound for hurts plays at half volume.
	/// </summary>
	void OnCollisionEnter (Collision collision)
	{
		if (collision.gameObject.tag == "FruitOne") {
			if (soundsOn) {
				GetComponent<AudioSource> ().PlayOneShot (nom, 1f);
			}
		}

		if (collision.gameObject.tag == "FruitTwo") {
			if (soundsOn) {
				GetComponent<AudioSource> ().PlayOneShot (nom, 1f);
			}
		}

		if (collision.gameObject.tag == "FruitThree") {
			if (soundsOn) {
				GetComponent<AudioSource> ().PlayOneShot (nom, 1f);
			}
		}

		if (collision.gameObject.tag == "FruitFour") {
			if (soundsOn) {
				GetComponent<AudioSource> ().PlayOneShot (nom, 1f);
			}
		}

		if (collision.gameObject.tag == "FruitFive") {
			if (soundsOn) {
				GetComponent<AudioSource> ().PlayOneShot (nom, 1f);
			}
		}

		if (collision.gameObject.tag == "BadThingOne") {
			if (soundsOn) {
				GetComponent<AudioSource> ().PlayOneShot (yuck, 0.5f);
			}
		}
	}
}
