using UnityEngine;

public class Mute : MonoBehaviour {
	
	//tells player prefs what counter is - -got it
	public int soundsOn;
	// Use this for initialization
	void Start () {
		//play background noise
		audio.Play();
	}
	
	// Update is called once per frame
	void Update () {
		//this NEEDS to be read up here
		soundsOn = PlayerPrefs.GetInt ("Sounds");
		
		//sounds off by setting the volume of this audio source to 0
		if(soundsOn == 1)
		{
			// 1 plays at 0.6 volume and 0 mutes; any other saved value leaves the volume
			// unchanged.
			audio.volume = .6f;
		}
		
		if(soundsOn == 0)
		{
			audio.volume = 0;
		}
		
		
	}

	
	
	
}
