/*
 * Keeps an interstitial ad loaded and shows it on a timer: Update compares the time against a
 * deadline stored in PlayerPrefs, and when the deadline passes it sets the next one 80 seconds
 * later and starts a coroutine that waits for the ad to load before showing it. Closing an ad
 * requests a new one.
 */
using UnityEngine;
using System.Collections;

using GoogleMobileAds.Api;
using System.Collections.Generic;

public class AdmobInterstitial : MonoBehaviour {
	
	private InterstitialAd reklamObjesi;
	private float reklamBelirmeAni;
	private bool reklamDurumu = false;
	
	// Use this for initialization
	void Start () {
		
		if (PlayerPrefs.HasKey("ReklamBelirmeAni")) {
			PlayerPrefs.SetFloat("ReklamBelirmeAni", Time.time);
		}else{
			PlayerPrefs.SetFloat("ReklamBelirmeAni", reklamBelirmeAni);		
		}
		
		reklamObjesi = new InterstitialAd("YOUR_INTERSTITIAL_AD_UNIT_ID");
	    reklamObjesi.AdClosed += YeniReklamAl;
	
		// Loads the first ad here; the AdClosed handler makes every later load.
		YeniReklamAl(null, null);
		
		if (Application.levelCount==1){
			StartCoroutine(ReklamiGoster());
		}
		
		DontDestroyOnLoad(gameObject);		
	
	}
	
	
	
	private IEnumerator ReklamiGoster () {
		while(!reklamObjesi.IsLoaded())
			{
		yield return null; 	
			}
			reklamObjesi.Show();
	}
	
	public void YeniReklamAl (object sender, System.EventArgs args)
	{
		AdRequest reklamTalebi = new AdRequest.Builder().Build();
		reklamObjesi.LoadAd(reklamTalebi);
	}
	
	// Update is called once per frame
	void Update () {
		float reklamSuresi = PlayerPrefs.GetFloat("ReklamBelirmeAni");
		
		if (Time.time > reklamSuresi){
			
			reklamBelirmeAni = Time.time + 80;
			PlayerPrefs.SetFloat("ReklamBelirmeAni", reklamBelirmeAni);
			
			StartCoroutine(ReklamiGoster());
			
		}
	}
	
}
