/*
 * Opens a share dialog in the browser when a touch begins on this object's own collider. Update
 * rebuilds Caption every frame from IHateBananas.score, so the shared text follows that mode's
 * score.
 */
using UnityEngine;

public class BananaShare : MonoBehaviour {
	public string AppID = "YOUR_FACEBOOK_APP_ID";
  	public string Link = "http://play.google.com/store/apps/details?id=com.example.hippogame";
 	public string Picture = "http://images.example/hippo-share.png";

 	public string Name = "Try out Hangry Hippo";
  	public string Caption = "I just scored 0 on Arcade mode on Hangry Hippo. Can you beat me?";
  	public string Description =
    "Download the Hangry Hippo and join the fun. Hangry Hippos 6 unique gamemodes will keep you entertained for hours!";


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Cast runs before Caption is rebuilt, so a tap uses the caption from the previous frame.
		Cast ();

		Caption = "I just scored "+IHateBananas.score+" on I Hate Bananas mode on Hangry Hippo. Can you beat me?";
	
	}

	void Cast () {
		//-----Tapping on screen-----//
		for(int i = 0; i < Input.touchCount; i++){
			Vector2 test = Camera.main.ScreenToWorldPoint(Input.GetTouch(i).position);
			if(Input.GetTouch(i).phase == TouchPhase.Began){
				RaycastHit2D hit = Physics2D.Raycast(test, Vector2.zero);
				if(hit.collider && hit.collider.gameObject == gameObject){
					ShareOnFB();
				}
			}
		}
	}

	/// <summary>
	/// Builds the query string from the public fields; Name, Caption and Description pass through
	/// ReplaceSpace, while AppID, Link and Picture are inserted unchanged.
	/// </summary>
	void ShareOnFB () {
		Application.OpenURL("https://www.facebook.com/dialog/feed?app_id="+AppID+"&link="+Link+"&picture="+Picture+"&name="+ReplaceSpace(Name)+"&caption="+ReplaceSpace(Caption)+"&description="+ReplaceSpace(Description)+"&redirect_uri=https://facebook.com/");
	}

	string ReplaceSpace (string val)
	{
		// Only spaces are encoded, e.g. "scored 12" becomes "scored%2012".
		return val.Replace(" ","%20");
	}
}
