using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// The banner at the bottom of the title and pause screens.
/// </summary>
public class MyAds : MonoBehaviour {

	public string adUnitId;
	private BannerView banner;

	// Awake, so the banner exists when SplashScreen.Start shows it.
	void Awake () {
		banner = new BannerView (adUnitId, AdSize.Banner, AdPosition.Bottom);
		banner.LoadAd (new AdRequest ());
	}

	public void adsPlay () {
		banner.Show ();
	}

	public void adsPause () {
		banner.Hide ();
	}

	public void adsStop () {
		banner.Destroy ();
	}
}
