/*
 * Opens a prefilled Facebook feed-share dialog in the browser when a touch begins on this object's
 * 2D collider. Update checks touches before it rebuilds Caption from the I Ate Too Much score, so
 * a share sends the caption built on the previous frame, or the Arcade-score text on the first
 * frame.
 */
using UnityEngine;

public class AteShare : MonoBehaviour
{

	public string AppID = "YOUR_FACEBOOK_APP_ID";
	public string Link = "http://play.google.com/store/apps/details?id=com.TelneZa.Pandorra";
	public string Picture = "http://imageshack.com/a/img537/9648/qVoFPU.png";
	public string Name = "Try out Hangry Hippo";
	public string Caption = "I just scored " + Arcade.score + " on Arcade mode on Hangry Hippo. Can you beat me?";
	public string Description = "Download the Hangry Hippo and join the fun. Hangry Hippos 6 unique gamemodes will keep you entertained for hours!";

	void Start ()
	{
	
	}

	void Update ()
	{
		Cast ();
		Caption = "I just scored " + IAteTooMuch.score + " on I Ate Too Much mode on Hangry Hippo. Can you beat me?";
	}

	void Cast ()
	{
		for (int i = 0; i < Input.touchCount; i++) {
			Vector2 test = (Vector2)Camera.main.ScreenToWorldPoint (Input.GetTouch (i).position);
			if (Input.GetTouch (i).phase == TouchPhase.Began) {
				// A zero-direction ray returns only the collider under the touch point, if any.
				RaycastHit2D hit = Physics2D.Raycast (test, Vector2.zero);
				if (hit.collider && hit.collider.gameObject == gameObject) {
					ShareOnFB ();
				}
			}
		}
	}

	void ShareOnFB ()
	{
		Application.OpenURL ("https://www.facebook.com/dialog/feed?app_id=" + AppID + "&link=" + Link + "&picture=" + Picture + "&name=" + ReplaceSpace (Name) + "&caption=" + ReplaceSpace (Caption) + "&description=" + ReplaceSpace (Description) + "&redirect_uri=https://facebook.com/");
	}

	string ReplaceSpace (string val)
	{
		return val.Replace (" ", "%20");
	}
}
