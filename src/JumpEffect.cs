/*
 * Gives a short squash when the player enters its trigger: the scale jumps to 0.15, then a
 * coroutine sets it back to 0.1 after 0.3 seconds of scaled time.
 */
using UnityEngine;
using System.Collections;

public class JumpEffect : MonoBehaviour {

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
