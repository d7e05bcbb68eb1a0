/*
 * Shows an interstitial ad when a collider enters this trigger; start-point triggers show it only
 * on some entries, counted across sessions in PlayerPrefs.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class Adzone : MonoBehaviour {
	
	InterstitialAd reklamObjesiInt;
	
	public bool StartPoint;
	
	// Use this for initialization
	void Start () {
		
		reklamObjesiInt = new InterstitialAd("YOUR_ADZONE_INTERSTITIAL_AD_UNIT_ID");
	    reklamObjesiInt.AdClosed += YeniReklamAl;
		
		YeniReklamAl(null, null);
		
	}
	
	/// <summary>
	/// Does nothing if no ad has loaded yet.
	/// </summary>
	void ReklamiGoster () {
		if(reklamObjesiInt.IsLoaded())
			{
			reklamObjesiInt.Show();
			}
	}
	
	public void YeniReklamAl (object sender, System.EventArgs args)
	{
		
		AdRequest reklamTalebiInt = new AdRequest.Builder()
				.AddTestDevice("SIMULATOR")
				.AddTestDevice("YOUR_TEST_DEVICE_ID")
				.Build();

		reklamObjesiInt.LoadAd(reklamTalebiInt);
		
	}
	
	void OnTriggerEnter (Collider other) {
		
		
				if (StartPoint){
					
				if (!PlayerPrefs.HasKey ("StartAdCount")){
					PlayerPrefs.SetInt("StartAdCount", 0);
				}
			
				// The count is read before it is incremented, so ads come on the 2nd, 5th and 8th
				// entries (stored counts 1, 4 and 7).
				if (PlayerPrefs.GetInt("StartAdCount")%3 == 1) {
				ReklamiGoster();
				}
			
				PlayerPrefs.SetInt("StartAdCount", PlayerPrefs.GetInt("StartAdCount")+1);
					
			}else
				{
				ReklamiGoster();	
				}
	}
}
