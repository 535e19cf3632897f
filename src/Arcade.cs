/*
 * Runs an arcade round in which the hippo steps between five fixed lanes while falling objects,
 * handled by ArcadeFruits and ArcadeHurts, write their results into the static counters declared
 * here. Start resets those statics on each scene load. Update then reads them every frame to apply
 * the rules: an extra life for a long streak, a lost life after five misses, multiplier growth
 * capped at 5, and high score saving. Update also redraws the HUD and the pause overlay. Cast
 * turns each new touch into a lane move, a pause toggle, a scene reload, a menu exit or the slow
 * power-up. Other scripts read paused, gameOver, fruitSpeed and multiplier to decide how they
 * behave.
 */
using UnityEngine;
using System.Collections;

public class Arcade : MonoBehaviour
{
	/// <summary>
	/// These are static so falling objects can change the round without a reference to this
	/// component; statics survive a scene reload, which is why Start sets each one again.
	/// </summary>
	public static int waste = 0;
	public static int score = 0;
	public static int highscore = 0;
	/// <summary>
	/// Counts catches since the last multiplier step; Update raises multiplier only once this
	/// exceeds 10, so each step takes 11 catches.
	/// </summary>
	public static int multiplierCounter = 0;
	/// <summary>
	/// Consecutive catches: a miss or a bad hit sets it to 0, the slow button spends it in blocks
	/// of 30, and an extra life clears it once it passes 80.
	/// </summary>
	public static int streak = 0;
	
	public GameObject leftButton;
	public GameObject rightButton;
	public GameObject retryButton;
	public GameObject heart;
	public GameObject pauseButton;
	public GameObject quitButton;
	public GameObject slowButton;
	public GameObject pausebutton1;
	public GameObject pausebutton2;
	public GameObject pausebutton3;
	public GameObject pauseBG;
	public TextMesh resumetexti;
	public TextMesh retrytexti;
	public TextMesh slowText;
	public TextMesh streakText;
	public GameObject pausedText;
	public TextMesh scoreText;
	public TextMesh highscoreText;
	public TextMesh multiplierText;
    public TextMesh wasteText;
    public TextMesh reduceText;
    /// <summary>
    /// Works as a two-state toggle: 0 is running and 1 is paused; each press adds 1 and Update
    /// wraps 2 back to 0.
    /// </summary>
    public int pauseCounter = 1;
    public static bool paused;
    /// <summary>
    /// Shared fall speed for every falling object; each catch adds 0.02 and Slow scales it for a
    /// while.
    /// </summary>
    public static float fruitSpeed = 1.0f;
	public Texture pauseTexture;
	public Texture playTexture;
    public Texture hippo1;
    public Texture hippo2;
    public Texture hippo3;
	public Texture heart3;
	public Texture heart2;
	public Texture heart1;
	public Texture heart0;
	public Texture slowTexture1;
	public Texture slowTexture2;
	public static int lives = 3;
	public static int multiplier = 1;
	/// <summary>
	/// Lane index from 1 to 5, mapped to pos1 through pos5 in Update, which wraps values outside
	/// that range.
	/// </summary>
	public int hippoPos = 3;
	public Vector3 pos1;
	public Vector3 pos2;
	public Vector3 pos3;
	public Vector3 pos4;
	public Vector3 pos5;
	public static bool gameOver = false;
	/// <summary>
	/// Collisions raise this above zero; Update plays Eat only when it reads exactly 1, so two hits
	/// in one frame (value 2) are cleared without an animation.
	/// </summary>
	public static int animate = 0;
	public static bool soundsOn = true;
	/// <summary>
	/// A value of 1 turns sounds on and 0 turns them off; any other value leaves soundsOn as it
	/// was.
	/// </summary>
	public static int soundCounter = 1;
	public AudioClip nom;
	public AudioClip yuck;
    public AudioClip ding;
	
	public GameObject fade1;
	public GameObject fade2;
	
	public GameObject gameOverMenu;
	public TextMesh gameoverscore;
	public TextMesh gameoverhighscore;
	
	void Start () 
	{
		animate = 0;
		pauseCounter = 0;
		fruitSpeed = 1.0f;
		lives = 3;
		score = 0;
		hippoPos = 3;
		waste = 0;
		multiplier = 1;
		multiplierCounter = 0;
		gameOver = false;//make sure the game can over happen
		// The other modes' flags are cleared as well, because GameOverMenu slides in when any one
		// of them is true.
		TimeChallenge.gameOver = false;//make sure the game can over happen
		Picky.gameOver = false;//make sure the game can over happen
		IAteTooMuch.gameOver = false;//make sure the game can over happen
		IHateBananas.gameOver = false;//make sure the game can over happen
		pausedText.renderer.enabled = false;
        renderer.material.SetTexture("_MainTex", hippo1);
        streak = 0;
		soundCounter = PlayerPrefs.GetInt("Sounds");
        Object.Instantiate(fade1,new Vector3(0f,0f,-11f),Quaternion.identity);
        pauseCounter = 0;
    }
	void Update () 
	{
		// A new Cast coroutine starts every frame; most finish at once, but one that hits a reload
		// or quit button stays alive through its one-second wait.
		StartCoroutine(Cast());
		// The value is read back every frame, so a score saved further down shows in the HUD on
		// the next frame.
		highscore = PlayerPrefs.GetInt("Arcade HighScore");
		streakText.GetComponent<TextMesh>().text = ""+streak;
		multiplierText.GetComponent<TextMesh>().text = ""+multiplier;
		scoreText.GetComponent<TextMesh>().text = ""+score;
		highscoreText.GetComponent<TextMesh>().text = ""+highscore;
		wasteText.GetComponent<TextMesh>().text = ""+waste;
		
		
		gameoverscore.GetComponent<TextMesh>().text = "score: " + score;
		gameoverhighscore.GetComponent<TextMesh>().text = "highscore: " + highscore;

		
		if (soundCounter == 1) 
		{
			soundsOn = true;
		}
		if (soundCounter == 0) 
		{
			soundsOn = false;
		}
		// The slow button's texture shows whether 30 streak is available to spend.
		if (streak >= 30) 
		{
			slowButton.renderer.material.SetTexture("_MainTex",slowTexture1);

		}
		if (streak < 30)
		{
			slowButton.renderer.material.SetTexture("_MainTex",slowTexture2);
		}
		// An extra life costs the whole streak and is granted only below the cap of 3; at 3 lives
		// the streak keeps growing.
		if (streak > 80 && lives < 3) 
		{
			lives++;
			streak = 0;
		}
        // This must run before the == 1 check so that values above 1 are dropped rather than
        // animated.
        if (animate > 1)
        {
            animate = 0;
        }
        if (animate == 1) 
		{
			StartCoroutine(Eat());
			animate = 0;
		}
        // 0 means running and 1 means paused; a value of 2 left by a second press is reset to 0
        // here and takes effect as unpaused on the next frame.
        if (pauseCounter == 0)
        {
            paused = false;
        }
        if (pauseCounter == 1)
        {
            paused = true;
        }
        if (pauseCounter > 1)
        {
            pauseCounter = 0;            
        }
        // Colliders are switched together with renderers so hidden overlay buttons cannot be hit
        // by the raycast in Cast.
        if (paused == true)
        {
            pauseButton.renderer.material.SetTexture("_MainTex", playTexture);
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
			pausedText.renderer.enabled = true;
        }
        if (paused == false)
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
        // Five misses cost one life; for example, waste going from 4 to 5 drops lives from 3 to 2
        // and restarts the count.
        if (waste >= 5) 
		{
			lives--;
			waste = 0;
		}
		
		// set high score if score is over it
		
		if(score >= highscore)
		{
			// The >= also rewrites the saved value on ties; the HUD shows the new value through
			// the GetInt at the top of the next Update.
			PlayerPrefs.SetInt("Arcade HighScore", score);
		}
		
		
		
		// The counter must pass 10, so the 11th catch raises the multiplier, which the next check
		// clamps at 5.
		if (multiplierCounter > 10) 
		{
			multiplier++;
			multiplierCounter = 0;
		}
		if (multiplier >= 5)
		{
			multiplier = 5;
		}
		
		
		
		// Wraparound: moving left from lane 1 lands in lane 5, and moving right from lane 5 lands
		// in lane 1.
		if (hippoPos > 5)
		{
			hippoPos = 1;
		}
		if (hippoPos < 1)
		{
			hippoPos = 5;
		}
		if (hippoPos == 1) 
		{
			transform.position = pos1;
		}
		if (hippoPos == 2) 
		{
			transform.position = pos2;
		}
		if (hippoPos == 3) 
		{
			transform.position = pos3;
		}
		if (hippoPos == 4) 
		{
			transform.position = pos4;
		}
		if (hippoPos == 5) 
		{
			transform.position = pos5;
		}
		
		if (lives == 3) 
		{
			heart.renderer.material.SetTexture("_MainTex",heart3);
		}	
		if (lives == 2) 
		{
			heart.renderer.material.SetTexture("_MainTex",heart2);
		}	
		if (lives == 1) 
		{
			heart.renderer.material.SetTexture("_MainTex",heart1);
		}	
		// At zero lives this runs every frame, so Die restarts each frame; once gameOver is set,
		// Cast ignores lane and pause input.
		if (lives == 0) 
		{
			heart.renderer.material.SetTexture("_MainTex",heart0);
			
			gameOver = true;
            StartCoroutine(Die());
		}
	}
	
	/// <summary>
	/// Only touches in their Began phase act. Each one is raycast from its world point with a zero
	/// direction, which picks the collider under the finger.
	/// </summary>
	IEnumerator Cast()
	{
		
		for (int i = 0; i < Input.touchCount; i++) 
		{
			Vector2 test = Camera.main.ScreenToWorldPoint(Input.GetTouch(i).position);
			
			if(Input.GetTouch(i).phase == TouchPhase.Began)
			{
				RaycastHit2D hit = Physics2D.Raycast(test, Vector2.zero);
				if(hit.collider && hit.collider.gameObject == leftButton && paused == false && gameOver == false)
				{
					hippoPos -= 1;
				}
				if(hit.collider && hit.collider.gameObject == rightButton && paused == false && gameOver == false)
				{
					hippoPos += 1;
				}
				// Retry and pausebutton2 reload the current scene after one second, leaving time
				// for the fade2 object; unlike lane and pause input, they work after game over.
				if(hit.collider && hit.collider.gameObject == retryButton)
				{
					AdMobArcade.trigger = true;
                   
                    Object.Instantiate(fade2, new Vector3(16f, 0f, -11f), Quaternion.identity);
                    yield return new WaitForSeconds(1);

					Application.LoadLevel(Application.loadedLevel);
				}
                if (hit.collider && hit.collider.gameObject == pausebutton2)
                {
                    AdMobArcade.trigger = true;
                    Object.Instantiate(fade2, new Vector3(16f, 0f, -11f), Quaternion.identity);
                    yield return new WaitForSeconds(1);
                    Application.LoadLevel(Application.loadedLevel);
                }
                // Both the pause button and pausebutton1 add to pauseCounter, so pausebutton1
                // toggles the same state.
                if (hit.collider && hit.collider.gameObject == pauseButton && gameOver == false)
				{
					pauseCounter += 1;
					AdMobArcade.trigger = true;
				}
                if (hit.collider && hit.collider.gameObject == pausebutton1 && gameOver == false)
                {
                    pauseCounter += 1;
                    AdMobArcade.trigger = true;
                }
                if (hit.collider && hit.collider.gameObject == quitButton)
                {
                    Object.Instantiate(fade2, new Vector3(16f, 0f, -11f), Quaternion.identity);
                    yield return new WaitForSeconds(1);
                    Application.LoadLevel("Menu");
                }
                if (hit.collider && hit.collider.gameObject == pausebutton3)
                {
                    Object.Instantiate(fade2, new Vector3(16f, 0f, -11f), Quaternion.identity);
                    yield return new WaitForSeconds(1);
                    Application.LoadLevel("Menu");
                }
                // This spends 30 streak. Pressing again while a slow is running stacks another
                // 0.75 scaling on top of the first.
                if (hit.collider && hit.collider.gameObject == slowButton && streak >= 30)
                {
                    if (soundsOn)
                    {
                        audio.PlayOneShot(ding);
                    }
                    StartCoroutine(Slow());
                    streak -= 30;
                }

			}
		}
	}
	
	/// <summary>
	/// Shows two chewing textures for 0.1 s each, then returns to hippo1.
	/// </summary>
	IEnumerator Eat(){
		renderer.material.SetTexture("_MainTex", hippo2);
		yield return new WaitForSeconds(0.1f);
		renderer.material.SetTexture("_MainTex", hippo3);
		yield return new WaitForSeconds(0.1f);
		renderer.material.SetTexture("_MainTex", hippo1);
    }
	/// <summary>
	/// After 0.1 s it shows hippo3 and sets AdMobArcade.trigger.
	/// </summary>
	IEnumerator Die()
    {
		yield return new WaitForSeconds(0.1f);
		renderer.material.SetTexture("_MainTex", hippo3);
        AdMobArcade.trigger = true;
    }
    /// <summary>
    /// Scales speed by 0.75 for eight seconds with a countdown, then by 1.25. Since 0.75 × 1.25 =
    /// 0.9375, speed ends lower than before: 2.0 becomes 1.5, then 1.875, plus 1.25 times any catch
    /// increases made meanwhile.
    /// </summary>
    IEnumerator Slow()
    {
		fruitSpeed *= 0.75f;
		slowText.GetComponent<TextMesh>().text = ""+8;
        yield return new WaitForSeconds(1);

		slowText.GetComponent<TextMesh>().text = ""+7;
        yield return new WaitForSeconds(1);

		slowText.GetComponent<TextMesh>().text = ""+6;
        yield return new WaitForSeconds(1);

		slowText.GetComponent<TextMesh>().text = ""+5;
        yield return new WaitForSeconds(1);

		slowText.GetComponent<TextMesh>().text = ""+4;
        yield return new WaitForSeconds(1);

		slowText.GetComponent<TextMesh>().text = ""+3;
        yield return new WaitForSeconds(1);

		slowText.GetComponent<TextMesh>().text = ""+2;
        yield return new WaitForSeconds(1);

		slowText.GetComponent<TextMesh>().text = ""+1;
        yield return new WaitForSeconds(1);

		slowText.GetComponent<TextMesh>().text = ""+"slow";
		fruitSpeed *= 1.25f;
    }
	
	/// <summary>
	/// Only plays sounds here; scoring and life changes happen in the falling objects' own
	/// collision handlers.
	/// </summary>
	void OnCollisionEnter(Collision collision)
	{
		if(collision.gameObject.tag == "FruitOne" && soundsOn == true)
        {
			audio.PlayOneShot(nom,1f);
        }
		if(collision.gameObject.tag == "FruitTwo" && soundsOn == true)
        {
			audio.PlayOneShot(nom,1f);
        }
		if(collision.gameObject.tag == "FruitThree" && soundsOn == true)
        {
			audio.PlayOneShot(nom,1f);
        }
		if(collision.gameObject.tag == "FruitFour" && soundsOn == true)
        {
			audio.PlayOneShot(nom,1f);
        }
		if(collision.gameObject.tag == "FruitFive" && soundsOn == true)
        {
			audio.PlayOneShot(nom,1f);
        }
		if(collision.gameObject.tag == "BadThingOne" && soundsOn == true)
        {
            audio.PlayOneShot(yuck, 0.5f);
        }
    }
}
