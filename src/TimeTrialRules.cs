using UnityEngine;

/// <summary>
/// Empty placeholder for the time trial rules scene.
/// </summary>
public class TimeTrialRules : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
