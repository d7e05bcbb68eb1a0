/*
 * Ends a level and times one interstitial ad. Awake gives startAds a 50% chance: if true, Start
 * shows the ad two seconds in; if false, OnTriggerEnter shows it just after the finish. Reaching
 * the finish also unlocks the next level in PlayerPrefs and runs WaitAndLoad.
 */
using System.Collections;

using UnityEngine;

using GoogleFu;

using System.Collections.Generic;

using UnityEngine.UI;



public class FinishPoint : MonoBehaviour



{

	private int ToLevel;

	private int LevelCount;

	public bool startAds;

	public GameObject CongPanel;

	public GameObject GUI;

	public GameObject bg;

	public GameObject joystick;

	public GameObject finishPage;



	void Awake()

	{

		int randomAds = Random.Range(0,100); 

		if (randomAds < 50) {

			startAds = true ;

		} else {

			startAds = false;	

		}

	}





	// Use this for initialization

	void Start ()

	{

		StartApp.StartAppWrapper.addBanner (StartApp.StartAppWrapper.BannerType.AUTOMATIC, StartApp.StartAppWrapper.BannerPosition.TOP);

		StartApp.StartAppWrapper.removeBanner (StartApp.StartAppWrapper.BannerPosition.TOP);

		StartApp.StartAppWrapper.loadAd ();

		if (startAds == true) {

			StartCoroutine (startAdsF (2.0f));
				
		}

	}


	private IEnumerator startAdsF(float timing)
	{	
		yield return new WaitForSeconds(timing);
		StartApp.StartAppWrapper.showAd ();
		StartApp.StartAppWrapper.loadAd ();

	}

	void OnTriggerEnter(Collider other) 

	{  	

		if (PlayerPrefs.HasKey ("ToLevel")) {

			ToLevel = PlayerPrefs.GetInt ("ToLevel");



			LevelCount = PlayerPrefs.GetInt ("LevelCount");



			if (ToLevel <= GameObject.Find ("GAME_SETTINGS").GetComponent<CarToPoint> ().TotalLevelCount) { 
				// Only finishing the highest unlocked level raises LevelCount: with ToLevel 3 and
				// LevelCount 3 it becomes 4, while replaying level 2 leaves it at 3.
				if (ToLevel == LevelCount) {

					LevelCount = LevelCount + 1;

				}

				if (startAds == false) {

					StartCoroutine (startAdsF (0.15f));

				}
				StartCoroutine (WaitAndLoad (0.3f));

			} else {
				ToLevel = 1;

			}
		}

	}



	private IEnumerator WaitAndLoad(float timing)

	{
		GameObject.Find("Horse").GetComponent<ExampleClass>().isMove=false;

		GUI.SetActive (false);
		joystick.SetActive (false);

		CongPanel.SetActive (true);
		yield return new WaitForSeconds(timing);
		bg.SetActive (true);

		// Restores normal game speed before the finish page shows, then saves the LevelCount
		// computed in OnTriggerEnter.
		Time.timeScale = 1;
		PlayerPrefs.SetInt("LevelCount", LevelCount);



		finishPage.SetActive (true); 
		CongPanel.SetActive (false);



	}

}
