/*
 * Reads the saved level number, adds it to a comma-separated list of played levels, and moves the
 * car and the finish cube to that level's markers under LevelPoints/Level_N. Escape loads scene
 * index 1.
 */
using UnityEngine;

public class CarToPoint : MonoBehaviour {
	
	public GameObject Car;
	public GameObject Cube;
	
	public int TotalLevelCount;
	public int ToLevel;
	
	GameObject LevelStartPoint;
	GameObject LevelFinishPoint;
	
	// Use this for initialization
	void Awake () {
		
		if (!PlayerPrefs.HasKey("ToLevel")){
		// On a first run only this key is created; the car is not moved and PlayedLevel is not
		// written until a later Awake.
		PlayerPrefs.SetInt("ToLevel", 1);
		}else
		{
			
		ToLevel = PlayerPrefs.GetInt("ToLevel");
			
		if (!PlayerPrefs.HasKey("PlayedLevel")){
			Debug.Log("Yeni Oluşturuldu");
			PlayerPrefs.SetString("PlayedLevel", ToLevel.ToString()+",");
		}else{
			// Whole entries only: with "12," stored, level 1 or 2 is not yet played.
			if ((","+PlayerPrefs.GetString("PlayedLevel")).IndexOf(","+ToLevel.ToString()+",")<0){
			Debug.Log("Ustune eklendi: "+PlayerPrefs.GetString("PlayedLevel"));	
			string BenOynandim = PlayerPrefs.GetString("PlayedLevel");
			// Appends the level with a trailing comma so every entry ends in a comma, e.g. "1,3,"
			// becomes "1,3,5,".
			PlayerPrefs.SetString("PlayedLevel", BenOynandim+ToLevel.ToString()+",");
			}	
		}
			
		LevelStartPoint = GameObject.Find("LevelPoints/Level_"+ToLevel+"/StartPoint");
		Car.transform.position = LevelStartPoint.transform.position;
		Car.transform.rotation = LevelStartPoint.transform.rotation;
			
		LevelFinishPoint = GameObject.Find("LevelPoints/Level_"+ToLevel+"/FinishPoint");
		Cube.transform.position = LevelFinishPoint.transform.position;
		Cube.transform.rotation = LevelFinishPoint.transform.rotation;
			
		}
	}
	
	void Update (){
		
		if(Input.GetKeyDown(KeyCode.Escape)) {
                Application.LoadLevel(1);
            }
		
	}
	
}
