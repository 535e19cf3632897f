/*
 * Opens a Facebook feed dialog through the platform's URL handler when this object is tapped. The
 * name, caption and description are fixed strings, so the shared text never changes. Update polls
 * touches every frame. A touch that begins on this object's 2D collider builds the dialog URL from
 * the public fields.
 */
using UnityEngine;

public class ShareOnFacebook : MonoBehaviour {

	public string AppID = "YOUR_FACEBOOK_APP_ID";
	public string Link = "http://store.example/apps/details?id=com.example.fruitgame";      //link
	public string Picture = "http://images.example/share.png";  //picture
	public string Name = "Hangry Hippo";
	public string Caption = "Now Hangrier than ever before!";
	public string Description = "Download the Hangry Hippo and join the fun. With 6 unique game modes you will not stay bored!";

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Cast();
	}
	
	/// <summary>
	/// Only touches in the Began phase count, so holding a finger down opens the dialog once, not
	/// every frame.
	/// </summary>
	void Cast(){
		
		for(int i = 0; i < Input.touchCount; i++){
			
			Vector2 test = (Vector2)Camera.main.ScreenToWorldPoint(Input.GetTouch(i).position);
			
			if (Input.GetTouch(i).phase == TouchPhase.Began) {
				
				RaycastHit2D hit = Physics2D.Raycast(test, Vector2.zero);
				
				// The hit must be this very object; taps on any other collider are ignored.
				if(hit.collider && hit.collider.gameObject == this.gameObject){
					
					ShareOnFB();
					
				}
				
				
			}
			
		}
		
}
	
	/// <summary>
	/// Link and Picture go into the query as they are; only the three text fields pass through
	/// ReplaceSpace.
	/// </summary>
	void ShareOnFB(){
		
		Application.OpenURL ("https://www.facebook.com/dialog/feed?" +
		                     "app_id=" + AppID +
		                     "&link=" + Link +
		                     "&picture=" + Picture +
		                     "&name=" + ReplaceSpace(Name) +
		                     "&caption=" + ReplaceSpace(Caption) +
		                     "&description=" + ReplaceSpace(Description) +
		                     "&redirect_uri=https://facebook.com/");
		
	}
	
	/// <summary>
	/// Encodes only spaces; other characters such as &amp; or ? are left as they are.
	/// </summary>
	string ReplaceSpace(string val){
		
		return val.Replace(" ", "%20");
		
	}
	
}
