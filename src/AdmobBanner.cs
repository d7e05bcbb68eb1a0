/*
 * Creates a smart-size banner at the bottom of the screen, requests an ad, shows it, and keeps
 * this object alive across scene loads.
 */
using UnityEngine;

using GoogleMobileAds.Api;

public class AdmobBanner : MonoBehaviour {

	private BannerView reklamObjesiBan;

	// Use this for initialization
	void Start () {

		reklamObjesiBan = new BannerView("YOUR_BANNER_AD_UNIT_ID", AdSize.SmartBanner, AdPosition.Bottom);
		
		AdRequest istekBanner = new AdRequest.Builder().Build();
		reklamObjesiBan.LoadAd(istekBanner);
		reklamObjesiBan.Show ();
		
		DontDestroyOnLoad(gameObject);
	
	}
	
}
