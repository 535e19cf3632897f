/*
 * Copies the renderer's starting color, lowers its alpha by 0.02 each frame and destroys the
 * object about 1.5 seconds after its first frame.
 */
using UnityEngine;
using System.Collections;

public class Fade : MonoBehaviour
{
	private Color color;
	private float fadeSpeed = 0.02f;
	
	void Awake ()
	{
		color = renderer.material.color;
	}

	void Update ()
	{
		renderer.material.color = color;
		color.a -= fadeSpeed;
		StartCoroutine (Boom ());
	}

	IEnumerator Boom ()
	{
		yield return new WaitForSeconds(1.5f);
		Destroy (gameObject);
	}
}
