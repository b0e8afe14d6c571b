/*
 * Shows interstitial ads based on the saved death count unless the "Ads" preference is 1: Start
 * requests one once six deaths are stored, and Update shows it at seven.
 */
using UnityEngine;

public class Adsint : MonoBehaviour {


	public GoogleMobileAdsDemoScript google;
	public int levels;
	public int deaths;
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt("Ads") == 1) {
			return;
		}

		if (PlayerPrefs.HasKey("DeathsAds"))
		{
			deaths = PlayerPrefs.GetInt("DeathsAds");
		}

		if (PlayerPrefs.HasKey("Levels"))
		{
			levels = PlayerPrefs.GetInt("Levels");
		}

		if (deaths >= 6) 
		{
			if (PlayerPrefs.GetInt("Ads") == 1) {
				return;
			}
			if (PlayerPrefs.GetInt("Ads") == 0) {
				google.RequestInterstitial ();
			}
		}
	
	}
	
	// Update is called once per frame
	void Update () {

		if (PlayerPrefs.GetInt("Ads") == 1) {
			return;
		}
		// Zeroing the count before showing stops the ad from being shown again on every later
		// frame.
		if (PlayerPrefs.GetInt("Ads") == 0 && PlayerPrefs.GetInt("DeathsAds") >= 7) {
			PlayerPrefs.SetInt ("DeathsAds",0);
			google.ShowInterstitial();
		}

	}
}
