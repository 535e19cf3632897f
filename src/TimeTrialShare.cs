using UnityEngine;

/// <summary>
/// Has no behaviour and does nothing when attached.
/// </summary>
public class TimeTrialShare : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

	}
}
