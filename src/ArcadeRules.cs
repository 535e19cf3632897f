/*
 * Fades the scene in at start; a touch that begins on tapButton spawns an exit fade, waits one
 * second, then loads the scene named in level.
 */
using UnityEngine;
using System.Collections;

public class ArcadeRules : MonoBehaviour {

	public GameObject tapButton;

	public GameObject fade1;
	public GameObject fade2;

	public string level;

	// Use this for initialization
	void Start ()
	{
		Instantiate(fade1,new Vector3(0,0,-11),Quaternion.identity);
	}
	
	// Update is called once per frame
	void Update () 
	{
		StartCoroutine(Cast());
	}

	IEnumerator Cast()
	{
		// Each touch that starts this frame is tested with a zero-length 2D raycast at its world
		// point, so only a collider directly under the finger counts.
		for(int i = 0; i < Input.touchCount; i++){
			Vector2 test = Camera.main.ScreenToWorldPoint(Input.GetTouch(i).position);
			if(Input.GetTouch(i).phase == TouchPhase.Began){
				RaycastHit2D hit = Physics2D.Raycast(test, Vector2.zero);
				if(hit.collider && hit.collider.gameObject == tapButton)
				{
					Instantiate(fade2,new Vector3(16,0,-11),Quaternion.identity);
					yield return new WaitForSeconds(1.0f);
					Application.LoadLevel(level);
				}
			}
		}
	}
}
