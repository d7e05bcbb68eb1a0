/*
 * Menu button handlers: each plays the Camera's click sound, then loads scene 1 or opens a store
 * page.
 */
using UnityEngine;





public class GameMenu : MonoBehaviour



{



	public GameObject adObject;



	public void StartLevel()



	{  

		GameObject.Find("Camera").GetComponent<AudioSource>().Play();

		// Keeps adObject alive when scene 1 replaces this scene.
		DontDestroyOnLoad (adObject);

		Application.LoadLevel(1);



	}

	public void MoreGames(){

		GameObject.Find("Camera").GetComponent<AudioSource>().Play();

		Application.OpenURL("market://search?q=pub:Galdelio%20Games");
	}

	public void ToGame(string gameId){

		GameObject.Find("Camera").GetComponent<AudioSource>().Play();

		Application.OpenURL("market://details?id=" + gameId);
	}



}
