/*
 * Menu panel that lets the player step through four horse models, showing one at a time and saving
 * the chosen index in PlayerPrefs under "selectHorse". Start restores that index, and each arrow
 * press moves it, saves it and reapplies it through selectHorse.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class controlMenuPanel : MonoBehaviour {
	public GameObject[] horses;

	public GameObject rightButton;
	public GameObject leftButton;
	public int selectHorseCount;

	void Start () {
		// Keeps the screen from dimming while the menu is open.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		selectHorseCount = PlayerPrefs.GetInt("selectHorse", 0);

		selectHorse(selectHorseCount);
	}

	void Update () {
	
	}

	public void otherGame(){
		Application.OpenURL("https://play.google.com/store/search?q=soltenor&c=apps");
	}

	public void arrowButton(bool _right){
		if (_right) {
			selectHorseCount++;
			// Wraps 3 back to 0, though selectHorse hides the right arrow at index 3.
			if (selectHorseCount > 3) {
				selectHorseCount = 0;
			}
			PlayerPrefs.SetInt("selectHorse", selectHorseCount);
		} else {
			selectHorseCount--;
			if (selectHorseCount < 0) {
				selectHorseCount = 3;
			}
			PlayerPrefs.SetInt("selectHorse", selectHorseCount);
		}
		selectHorse (selectHorseCount);
	}

	public void selectHorse(int i){
		if (i == 0) {
			leftButton.SetActive (false);
		} else {
			leftButton.SetActive (true);
		}

		if (i == 3) {
			rightButton.SetActive (false);
		} else {
			rightButton.SetActive (true);
		}

		// Expects horses to hold at least four entries; exactly one, at index i, stays active.
		for (int a = 0; a < 4; a++) {
			if (a != i) {
				horses [a].SetActive (false);
			} else {
				horses [a].SetActive (true);
			}
		}
	}

	public void rateButton(){
		Application.OpenURL ("market://details?id=com.callavik.horsehillclimp");
	}
	public void quitGame(){
		// The app quits only when onBackPressed returns false.
		if (!StartApp.StartAppWrapper.onBackPressed (this.gameObject.name)) {
			exit ();
		}
	}

	void exit(){
		Application.Quit ();
	}
}
