using UnityEngine;
using System.Collections;

public class Splash : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		// Sound is switched on at every launch, overriding any earlier saved choice.
		PlayerPrefs.SetInt ("Sounds", 1);
		StartCoroutine (Splashy ());
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	IEnumerator Splashy ()
	{
		yield return new WaitForSeconds (3.5f);
		// Loads the menu after 3.5 seconds.
		Application.LoadLevel ("Menu");
	}
}
