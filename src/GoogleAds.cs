/*
 * Requests a banner at startup unless ads are removed. Every frame after that it hides the banner
 * during scene "1", and in "Main" it shows or hides it according to the "Ads" preference.
 */
using UnityEngine;

public class GoogleAds : MonoBehaviour {

	public GoogleMobileAdsDemoScript google;
	// Use this for initialization
	void Start () {
		if(PlayerPrefs.GetInt("Ads") == 1)
		{
			return;
		}
		if(PlayerPrefs.GetInt("Ads") == 0)
		{
			google.RequestBanner();
		}
	}
	
	// Update is called once per frame
	void Update () {

		if (Application.loadedLevelName == "1") {
			google.bannerView.Hide();
		}
		else if (Application.loadedLevelName == "Main") {
			if(PlayerPrefs.GetInt("Ads") == 1){
				google.bannerView.Hide();
			}
			else if(PlayerPrefs.GetInt("Ads") == 0){
				google.bannerView.Show();
			}
		}
	}
}
