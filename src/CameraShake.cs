/*
 * Shakes the camera it is on once Ground sets testPosition: for a short time of scaled time the
 * camera jumps around where it stood, then it goes back there and the flag clears, so that the
 * next landing shakes it again.
 */
using UnityEngine;

public class CameraShake : MonoBehaviour {

	public bool testPosition;
	private Vector3 startPosition;
	private float shakeTime;

	// Update is called once per frame
	void Update () {
		if (!testPosition) {
			startPosition = transform.position;
			return;
		}
		shakeTime += Time.deltaTime;
		if (shakeTime < 0.3f) {
			transform.position = startPosition + new Vector3 (Random.Range (-0.1f, 0.1f), Random.Range (-0.1f, 0.1f), 0);
		} else {
			transform.position = startPosition;
			shakeTime = 0;
			testPosition = false;
		}
	}
}
