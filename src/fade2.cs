using UnityEngine;
using System.Collections;

public class fade2 : MonoBehaviour {
	
	private Color color;
	private float fadeSpeed = .02f;
	
	// Use this for initialization
	void Awake () {
		color.a = 0;
	}
	
	// Update is called once per frame
	void Update () {
		renderer.material.color = color;
		// Alpha grows by 0.02 per frame, so it reaches full opacity after about 50 frames.
		color.a += fadeSpeed;
		StartCoroutine(Boom());
	}
	IEnumerator Boom() 
	{
		yield return new WaitForSeconds(.01f); // pauses 1/100 second
		transform.position = new Vector3(0,0,-11);
		yield return new WaitForSeconds(1.5f);
		Destroy(this.gameObject);
    	}
}
