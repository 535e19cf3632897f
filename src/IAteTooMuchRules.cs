using UnityEngine;

/// <summary>
/// Holds no logic; both callbacks are empty.
/// </summary>
public class IAteTooMuchRules : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
