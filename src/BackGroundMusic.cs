/*
 * Counts play time in whole minutes across scene loads and saves it every frame under "Counter",
 * which Buttons reads back for its label.
 */
using UnityEngine;

public class BackGroundMusic : MonoBehaviour {

	public float counter;
	public int counterShow;
	
	// Use this for initialization
	void Start () {
		DontDestroyOnLoad (gameObject);
		if (PlayerPrefs.HasKey("Counter"))
		{
			counterShow = PlayerPrefs.GetInt("Counter");
		}
	}
	void Update () {
		if (Application.loadedLevelName == "1") {
			// Time.deltaTime is scaled, so halving offsets the time scale of 2 that resuming sets
			// in scene "1".
			counter += Time.deltaTime/2;
		} else {
			counter += Time.deltaTime;
		}
		if (counter >= 60) {
			counterShow++;
			counter = 0;

		}
		PlayerPrefs.SetInt("Counter", counterShow);
	}
}
