/*
 * Runs the I Ate Too Much mode: the hippo moves between five lanes and spits random fruits upward
 * at descending leaves. Static fields hold score, lives, multiplier, streak, fall speed and pause
 * state, which TooMuchFruits, TooMuchLeaves, Wind and GlowScript read or change. Update starts the
 * touch handler Cast every frame, then derives lane position, pause overlay, heart display and
 * game over from that shared state. Start resets that state, including the other modes' gameOver
 * flags, when the scene loads.
 */
using UnityEngine;
using System.Collections;

public class IAteTooMuch : MonoBehaviour
{
	public GameObject[] fruits;
	public GameObject leftButton;
	public GameObject rightButton;
	public GameObject shoot;
	public GameObject pauseButton;
	public GameObject retryButton;
	public GameObject quitButton;
	public GameObject heart;
	public GameObject wind;
	public GameObject windButton;
	public Vector3 pos1;
	public Vector3 pos2;
	public Vector3 pos3;
	public Vector3 pos4;
	public Vector3 pos5;
	public Vector3 shootPos1;
	public Vector3 shootPos2;
	public Vector3 shootPos3;
	public Vector3 shootPos4;
	public Vector3 shootPos5;
	public Vector3 windPos;
	/// <summary>
	/// Lane index from 1 to 5; Update wraps it and maps it to pos1 through pos5, and Spit maps it
	/// to shootPos1 through shootPos5.
	/// </summary>
	public int hippoPos;
	public static int score;
	public static int highscore;
	/// <summary>
	/// Kept from 1 to 5; raised by Update from multiplierCounter and reset to 1 by a missed fruit
	/// or a leaf hit.
	/// </summary>
	public static int multiplier;
	public static int multiplierCounter;
	public static int lives;
	public static int soundCounter;
	public static int streak;
	public TextMesh multiplierText;
	public TextMesh streakText;
	public TextMesh scoreText;
	public TextMesh highScoreText;
	private int randomFruit;
	/// <summary>
	/// 1 means running and 2 paused; each pause tap adds one and Update wraps 3 back to 1.
	/// </summary>
	public int pauseCounter;
	public GameObject pausebutton1;
	public GameObject pausebutton2;
	public GameObject pausebutton3;
	public GameObject pauseText;
	public GameObject pauseBG;
	public TextMesh resumetexti;
	public TextMesh retrytexti;
	public Texture hippo1;
	public Texture hippo2;
	public Texture hippo3;
	public Texture pauseTexture;
	public Texture playTexture;
	public Texture heartOne;
	public Texture heartTwo;
	public Texture heartThree;
	public Texture heartFour;
	/// <summary>
	/// Cleared when a spit starts and set again at the end of Spit, so only one spit runs at a
	/// time.
	/// </summary>
	public bool canshoot;
	/// <summary>
	/// Fall speed read by TooMuchLeaves; each fruit or wind hit adds 0.01.
	/// </summary>
	public static float fruitSpeed = 1f;
	public static bool paused;
	public static bool gameOver;
	public static bool soundsOn;
	public AudioClip spit;
	public AudioClip ouch;
	public AudioClip pop;
	public AudioClip ding;
	/// <summary>
	/// Set by TooMuchFruits on a hit; Update plays pop once and clears it.
	/// </summary>
	public static bool shash;
	public Texture wind1;
	public Texture wind2;
	public GameObject fade1;
	public GameObject fade2;
	public GameObject gameOverMenu;
	public TextMesh gameoverscore;
	public TextMesh gameoverhighscore;

	void Start ()
	{
		gameOver = false;
		Arcade.gameOver = false;
		TimeChallenge.gameOver = false;
		Picky.gameOver = false;
		IHateBananas.gameOver = false;
		paused = false;
		lives = 3;
		score = 0;
		multiplier = 1;
		multiplierCounter = 0;
		streak = 0;
		hippoPos = 3;
		fruitSpeed = 1f;
		canshoot = true;
		pauseCounter = 1;
		// A stored 1 turns sound on and 0 turns it off in Update; any other value leaves soundsOn
		// unchanged.
		soundCounter = PlayerPrefs.GetInt ("Sounds");
		Instantiate (fade1, new Vector3(0, 0, -11), Quaternion.identity);
	}

	void Update ()
	{
		StartCoroutine (Cast ());
		scoreText.GetComponent<TextMesh>().text = "" + score;
		highScoreText.GetComponent<TextMesh>().text = "" + highscore;
		multiplierText.GetComponent<TextMesh>().text = "" + multiplier;
		streakText.GetComponent<TextMesh>().text = "" + streak;
		gameoverscore.GetComponent<TextMesh>().text = "score: " + score;
		gameoverhighscore.GetComponent<TextMesh>().text = "highscore: " + highscore;
		// The high score is read after the texts are written, so they show the value loaded on the
		// previous frame.
		highscore = PlayerPrefs.GetInt("IAteTooMuch HighScore");
		if (shash && soundsOn) {
			audio.PlayOneShot (pop);
			shash = false;
		}
		if (streak >= 35) {
			windButton.renderer.material.SetTexture ("_MainTex", wind2);
		}
		if (streak < 35) {
			windButton.renderer.material.SetTexture ("_MainTex", wind1);
		}
		if (lives < 0) {
			lives = 0;
		}
		if (pauseCounter > 2) {
			pauseCounter = 1;
		}
		if (pauseCounter == 1) {
			paused = false;
		}
		if (pauseCounter == 2) {
			paused = true;
		}
		// Writing whenever score reaches the stored best means the next frame's read returns the
		// new value.
		if (score >= highscore) {
			PlayerPrefs.SetInt ("IAteTooMuch HighScore", score);
		}
		if (soundCounter == 1) {
			soundsOn = true;
		}
		if (soundCounter == 0) {
			soundsOn = false;
		}
		// Wrapping makes the lanes circular: right from lane 5 gives 6, which becomes 1, and left
		// from lane 1 gives 0, which becomes 5.
		if (hippoPos > 5) {
			hippoPos = 1;
		}
		if (hippoPos < 1) {
			hippoPos = 5;
		}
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
		// Sixteen fruit hits raise the multiplier by one, e.g. 1 to 2; the cap below holds it at
		// 5.
		if (multiplierCounter > 15) {
			multiplier++;
			multiplierCounter = 0;
		}
		if (multiplier >= 5) {
			multiplier = 5;
		}
		// Colliders are toggled with the renderers so Cast's raycast cannot hit overlay buttons
		// while they are hidden.
		if (paused) {
			pauseButton.renderer.material.SetTexture ("_MainTex", playTexture);
			pauseText.renderer.enabled = true;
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
		if (!paused) {
			pauseButton.renderer.material.SetTexture ("_MainTex", pauseTexture);
			pauseText.renderer.enabled = false;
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
		if (lives == 3) {
			heart.renderer.material.SetTexture ("_MainTex", heartFour);
		}
		if (lives == 2) {
			heart.renderer.material.SetTexture ("_MainTex", heartThree);
		}
		if (lives == 1) {
			heart.renderer.material.SetTexture ("_MainTex", heartTwo);
		}
		// While lives stays 0 this runs every frame, starting Die again each time.
		if (lives == 0) {
			heart.renderer.material.SetTexture ("_MainTex", heartOne);
			gameOver = true;
			StartCoroutine (Die ());
		}
	}

	/// <summary>
	/// As a coroutine, a yield in a scene-change branch suspends the remaining touch checks until
	/// the one-second fade wait ends.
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
				// Retry and the overlay's second button both reload the current scene one second
				// after spawning fade2.
				if (hit.collider && hit.collider.gameObject == retryButton) {
					AdMobTooMuch.trigger = true;
					Instantiate (fade2, new Vector3 (16, 0, -11), Quaternion.identity);
					yield return new WaitForSeconds (1f);
					Application.LoadLevel (Application.loadedLevel);
				}
				if (hit.collider && hit.collider.gameObject == pausebutton2) {
					AdMobTooMuch.trigger = true;
					Instantiate (fade2, new Vector3 (16, 0, -11), Quaternion.identity);
					yield return new WaitForSeconds (1f);
					Application.LoadLevel (Application.loadedLevel);
				}
				// The pause button and the overlay's first button both advance pauseCounter, which
				// toggles pause in Update.
				if (hit.collider && hit.collider.gameObject == pauseButton && !gameOver) {
					AdMobTooMuch.trigger = true;
					pauseCounter += 1;
				}
				if (hit.collider && hit.collider.gameObject == pausebutton1 && !gameOver) {
					AdMobTooMuch.trigger = true;
					pauseCounter += 1;
				}
				if (hit.collider && hit.collider.gameObject == quitButton) {
					Instantiate (fade2, new Vector3 (16, 0, -11), Quaternion.identity);
					yield return new WaitForSeconds (1f);
					Application.LoadLevel ("Menu");
				}
				if (hit.collider && hit.collider.gameObject == pausebutton3) {
					Instantiate (fade2, new Vector3 (16, 0, -11), Quaternion.identity);
					yield return new WaitForSeconds (1f);
					Application.LoadLevel ("Menu");
				}
				// StartCoroutine runs Spit up to its first wait before canshoot is cleared; the
				// flag stays false until Spit finishes about 0.1 seconds later.
				if (hit.collider && hit.collider.gameObject == shoot && !paused && !gameOver && canshoot) {
					StartCoroutine (Spit ());
					canshoot = false;
				}
				// The gust costs 35 streak; e.g. streak 40 fires it and leaves 5, which switches
				// the button back to wind1.
				if (hit.collider && hit.collider.gameObject == windButton && !paused && !gameOver && streak >= 35) {
					// This reads the stored Sounds value directly rather than soundsOn.
					if (PlayerPrefs.GetInt ("Sounds") == 1) {
						audio.PlayOneShot (ding, 1.0f);
					}
					Instantiate (wind, windPos, Quaternion.identity);
					streak -= 35;
				}
			}
		}
	}

	IEnumerator Spit ()
	{
		if (PlayerPrefs.GetInt ("Sounds") == 1) {
			audio.PlayOneShot (spit, 1.0f);
		}
		// Random.Range with ints excludes the upper bound, so the index is 0 to 4 and fruits needs
		// at least five entries.
		randomFruit = Random.Range (0, 5);
		// hippo2 shows for 0.05 seconds before the fruit appears, then hippo1 until hippo3 after
		// another 0.05 seconds.
		renderer.material.SetTexture ("_MainTex", hippo2);
		yield return new WaitForSeconds (0.05f);
		renderer.material.SetTexture ("_MainTex", hippo1);
		if (hippoPos == 1) {
			Instantiate (fruits [randomFruit], shootPos1, Quaternion.identity);
		}
		if (hippoPos == 2) {
			Instantiate (fruits [randomFruit], shootPos2, Quaternion.identity);
		}
		if (hippoPos == 3) {
			Instantiate (fruits [randomFruit], shootPos3, Quaternion.identity);
		}
		if (hippoPos == 4) {
			Instantiate (fruits [randomFruit], shootPos4, Quaternion.identity);
		}
		if (hippoPos == 5) {
			Instantiate (fruits [randomFruit], shootPos5, Quaternion.identity);
		}
		yield return new WaitForSeconds (0.05f);
		renderer.material.SetTexture ("_MainTex", hippo3);
		canshoot = true;
	}

	IEnumerator Die ()
	{
		// After 0.1 seconds the hippo shows hippo3 and AdMobTooMuch.trigger is set.
		yield return new WaitForSeconds (0.1f);
		renderer.material.SetTexture ("_MainTex", hippo3);
		AdMobTooMuch.trigger = true;
	}
}
