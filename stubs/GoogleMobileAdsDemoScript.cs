/*
 * Stand-in for the ad service's GoogleMobileAdsDemoScript, not the service: no network and no
 * ads. It keeps whether a banner and an interstitial are loaded and shown, and prints one line
 * when what is shown changes. Nothing here sets "Ads": ads are never bought.
 */
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour {

	public BannerView bannerView = new BannerView ();
	public bool interstitialLoaded;

	public void RequestBanner () {
		bannerView.loaded = true;
	}

	public void RequestInterstitial () {
		interstitialLoaded = true;
	}

	// An interstitial shows once for each request.
	public void ShowInterstitial () {
		if (interstitialLoaded) {
			interstitialLoaded = false;
			Debug.Log ("ad: interstitial shown");
		}
	}
}

public class BannerView {

	public bool loaded, shown;

	public void Show () {
		if (loaded && !shown) {
			shown = true;
			Debug.Log ("ad: banner shown");
		}
	}

	public void Hide () {
		if (shown) {
			shown = false;
			Debug.Log ("ad: banner hidden");
		}
	}
}
