using UnityEngine;

/// <summary>
/// Empty placeholder for the picky rules scene.
/// </summary>
public class PickyRules : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
