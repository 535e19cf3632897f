using UnityEngine;

public class ArcadeShare : MonoBehaviour
{
    /// <summary>
    /// The URL parts below go into the feed dialog query as written. Only spaces are encoded, so
    /// other characters in these strings such as &amp; or ? can change the query.
    /// </summary>
    public string AppID = "YOUR_FACEBOOK_APP_ID"; //here goes your application ID
    public string Link = "http://play.google.com/store/apps/details?id=com.example.hangryhippo"; //Links to the store page
    public string Picture = "http://images.example/share.png";//Image to post to wall
    public string Name = "Try out Hangry Hippo";//Super wall post title text
    /// <summary>
    /// Field initializers run before any run ends, so this holds a stale score. Update rebuilds it
    /// every frame.
    /// </summary>
    public string Caption = "I just scored " + Arcade.score + " on Arcade mode on Hangry Hippo. Can you beat me?"; //Subtitle text, keep it short, some people still use 800 * 600 screens and you want to post more info below this
    public string Description = "Download the Hangry Hippo and join the fun. Hangry Hippos 6 unique gamemodes will keep you entertained for hours!"; // last text, thats a good place for a description of your idea, or to express your feelings on FB


    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        Cast();
		Caption = "I just scored " + Arcade.score + " on Arcade mode on Hangry Hippo. Can you beat me?";
    }

    void Cast()
    {

        for (int i = 0; i < Input.touchCount; i++)
        {
            Vector2 test = Camera.main.ScreenToWorldPoint(Input.GetTouch(i).position);

            if (Input.GetTouch(i).phase == TouchPhase.Began)
            {
                RaycastHit2D hit = Physics2D.Raycast(test, Vector2.zero);
                if (hit.collider && hit.collider.gameObject == this.gameObject)//if touch happens on the object this script is applied to...
                {
                    ShareOnFB();
                }
            }
        }
    }

    void ShareOnFB()
    {
        Application.OpenURL("https://www.facebook.com/dialog/feed?app_id=" + AppID + "&link=" + Link + "&picture=" + Picture + "&name=" + ReplaceSpace(Name) + "&caption=" + ReplaceSpace(Caption) + "&description=" + ReplaceSpace(Description) + "&redirect_uri=https://facebook.com/");

    }
    /// <summary>
    /// Only spaces are encoded as %20. Other reserved characters pass through unchanged.
    /// </summary>
    string ReplaceSpace(string val)
    {
        return val.Replace(" ", "%20");
    }
}
