/*
 * Opens the Facebook feed dialog in the browser when a touch begins on this object's 2D collider.
 * The post is filled from the public fields, with the current TimeChallenge score in the caption.
 */
using UnityEngine;

public class TimeShare : MonoBehaviour {

	public string AppID = "YOUR_FACEBOOK_APP_ID";
	public string Link = "http://play.google.com/store/apps/details?id=com.TelneZa.Pandorra";
	public string Picture = "http://images.example/share.png";
	public string Name = "Try out Hangry Hippo";
	/// <summary>
	/// Update replaces this text each frame only after Cast has run, so it reaches the dialog only
	/// for a tap handled in the first frame.
	/// </summary>
	public string Caption = "I just scored "+ Arcade.score + " on Arcade mode on Hangry Hippo. Can you beat me?";
	public string Description = "Download the Hangry Hippo and join the fun. Hangry Hippos 6 unique gamemodes will keep you entertained for hours!";
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		Cast ();
		Caption = "I just scored "+ TimeChallenge.score + " on Time Challenge mode on Hangry Hippo. Can you beat me?";
	}
	
	void Cast(){
		for (int i = 0; i < Input.touchCount; i++){
			
			// Converted to world space because the ray test needs a world point; with a zero
			// direction it checks only the collider under that point.
			Vector2 touchPos = Camera.main.ScreenToWorldPoint(Input.GetTouch(i).position);
				
			if (Input.GetTouch(i).phase == TouchPhase.Began){
				RaycastHit2D hit2 = Physics2D.Raycast(touchPos, Vector2.zero);
					if (hit2.collider && hit2.collider.gameObject == this.gameObject){
						ShareOnFB();
					}
			}
		}
	}
	void ShareOnFB(){
		Application.OpenURL("https://www.facebook.com/dialog/feed?app_id="+AppID+"&link="+Link+"&picture="+Picture+"&name="+ReplaceSpace(Name)+"&caption="+ReplaceSpace(Caption)+"&description="+ReplaceSpace(Description)+"&redirect_uri=https://facebook.com/");
	}
	string ReplaceSpace(string val)
	{
		return val.Replace(" ", "%20");
	}

}
