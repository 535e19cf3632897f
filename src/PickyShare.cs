/*
 * Turns a tap on this object into a Facebook feed dialog opened through the platform's URL
 * handler, with a caption that quotes the current Picky score. Each frame, Update first checks
 * touches and then rebuilds Caption. On the frame of a tap, the shared caption therefore still
 * holds the score from the frame before.
 */
using UnityEngine;

public class PickyShare : MonoBehaviour {

	public string AppID = "YOUR_FACEBOOK_APP_ID";
	public string Link = "http://store.example/apps/details?id=com.example.fruitgame";      //link
	public string Picture = "http://images.example/share.png";  //picture
	public string Name = "Try out Hangry Hippo";
	/// <summary>
	/// This initializer reads Arcade.score once when the component is created; the first Update
	/// replaces it with the Picky text.
	/// </summary>
	public string Caption = "I just scored " + Arcade.score + " on Arcade mode on Hangry Hippo. Can you beat me?";
	public string Description = "Download the Hangry Hippo and join the fun. Hangry Hippos 6 unique gamemodes will keep you entertained for hours!";

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Cast();
		Caption = "I just scored " + Picky.score + " on Picky mode on Hangry Hippo. Can you beat me?";
	}
	
	void Cast(){
		
		for(int i = 0; i < Input.touchCount; i++){
			
			// Converts the touch from screen pixels to world space so it can be tested against 2D
			// colliders.
			Vector2 test = (Vector2)Camera.main.ScreenToWorldPoint(Input.GetTouch(i).position);
			
			if (Input.GetTouch(i).phase == TouchPhase.Began) {
				
				// A ray with zero direction only reports the collider under the point itself.
				RaycastHit2D hit = Physics2D.Raycast(test, Vector2.zero);
				
				if(hit.collider && hit.collider.gameObject == this.gameObject){
					
					ShareOnFB();
					
				}
				
				
			}
			
		}
		
}
	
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
	/// Only spaces are replaced with %20; every other character of the text goes into the URL
	/// unchanged.
	/// </summary>
	string ReplaceSpace(string val){
		
		return val.Replace(" ", "%20");
		
	}
	
}
