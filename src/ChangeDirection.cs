/*
 * Makes this object pulse when the player touches it: the trigger enlarges it to 0.15, and a
 * coroutine restores 0.1 after 0.3 seconds of scaled time.
 */
using UnityEngine;
using System.Collections;

public class ChangeDirection : MonoBehaviour {

	private Transform changeScal;
	// Use this for initialization
	void Start () {
		changeScal = GetComponent<Transform> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag == "Player") {
			changeScal.localScale = new Vector2(0.15f,0.15f);
			StartCoroutine(ChangeScale());
		}
	}
	IEnumerator ChangeScale()
	{
		yield return new WaitForSeconds (0.3f);
		changeScal.localScale = new Vector2(0.1f,0.1f);
	}
}
