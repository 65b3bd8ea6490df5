using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Requests an AdMob interstitial at Start and shows it on call once it has loaded. The HUD reaches
/// it through Instance.
/// </summary>
public class InterstitialAdShow : MonoBehaviour {

	public static InterstitialAdShow Instance;
	InterstitialAd interstitial;

	void Awake () {
		Instance = this;
	}

	void Start () {
		interstitial = new InterstitialAd ("YOUR_ADMOB_INTERSTITIAL_ID");
		interstitial.LoadAd (new AdRequest ());
	}

	public void ShowInterstitial () {
		if (interstitial.IsLoaded ())
			interstitial.Show ();
	}
}
