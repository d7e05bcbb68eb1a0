// The host's part: loads the scenes, plays frames and the player's input, as a new player would.
using System;
using System.Linq;
using GoogleFu;
using GoogleMobileAds.Api;
using StartApp;
using UnityEngine;

// One frame of simulated time, a sixtieth of a second; each Engine.Frame call adds this times
// Time.timeScale to Time.time.
const float step = 1 / 60f;

// Gives the index of the first active horse, or -1 when none is active, since FindIndex returns -1
// on no match; with horses 0 and 1 hidden and horse 2 active it reads "horse 2".
string Shown(GameObject[] horses) { return "horse " + Array.FindIndex(horses, h => h.activeSelf); }

// Reads the animator of the horse at rider.horseCount and reports the first of run, walk and idle
// whose bool is set, checked in that order, or "none" when FirstOrDefault finds no set bool and
// returns null.
string State(ExampleClass rider) {
	Animator a = rider.anim[rider.horseCount];
	return new[] { "run", "walk", "idle" }.FirstOrDefault(a.GetBool) ?? "none";
}

// Reset clears objects, coroutines, time, PlayerPrefs and input before the scenes are registered,
// so the run starts like a first launch.
Engine.Reset();
Scenes.Register();
// LoadLevel builds scene 0 and sends only Awake; Start and Update run in the following Frame, so
// the menu is read after it.
Application.LoadLevel(0);
Engine.Frame(step);

controlMenuPanel panel = GameObject.Find("Menu").GetComponent<controlMenuPanel>();
Console.WriteLine("Main menu: " + Shown(panel.horses) + " shown");
panel.arrowButton(true);
Console.WriteLine("Right arrow: " + Shown(panel.horses) + " shown, saved selectHorse " + PlayerPrefs.GetInt("selectHorse"));
MenuScene text = GameObject.Find("MenuScene").GetComponent<MenuScene>();
Console.WriteLine("MenuScene: ID_BACK in tr is " + text.GetRow(MenuScene.rowIds.ID_BACK).GetStringData("tr"));

GameObject.Find("Menu").GetComponent<GameMenu>().StartLevel();
Engine.Frame(step);
// GAME_SETTINGS exists only in scene 1, so a non-null Find shows that StartLevel built the level.
Console.WriteLine("Start: level loaded " + (GameObject.Find("GAME_SETTINGS") != null) + ", saved ToLevel " + PlayerPrefs.GetInt("ToLevel"));

GameObject horse = GameObject.Find("Horse");
ExampleClass rider = horse.GetComponent<ExampleClass>();
GameObject finish = GameObject.Find("Finish");
// Full forward stick for the loop below, which stops at one unit from the finish or at 60 seconds
// of Time.time, so a horse that never arrives still ends the run.
rider.MovementJoystick.vertical = 1;
// The physics engine's part: the trigger is entered within a unit of the finish.
while (Math.Abs(horse.transform.position.z - finish.transform.position.z) > 1 && Time.time < 60)
	Engine.Frame(step);
// SendMessage calls OnTriggerEnter on each behaviour of Finish that has it, passing the horse's
// CharacterController.
finish.SendMessage("OnTriggerEnter", horse.GetComponent<CharacterController>());
Console.WriteLine("Riding: " + Shown(rider.horses) + " reached the finish at " + horse.transform.position + " in " + Time.time.ToString("F1") + " s, " + State(rider));
// Thirty frames, half a second, let the finish sequence play out before the page is read.
for (int i = 0; i < 30; i++)
	Engine.Frame(step);
Console.WriteLine("Finish: page shown " + GameObject.Find("FinishPage").activeSelf + ", horse " + State(rider));

// Escape is down in the next frame only; the second frame gives the reloaded scene's behaviours
// their Start.
Input.PressKey(KeyCode.Escape);
Engine.Frame(step);
Engine.Frame(step);
// The old horse was dropped with the old scene, so it is looked up again.
horse = GameObject.Find("Horse");
Console.WriteLine("Escape: level reloaded, horse placed at " + horse.transform.position + ", " + State(horse.GetComponent<ExampleClass>()));

Console.WriteLine("Ads shown: banners " + BannerView.shown.Count + ", interstitials " + InterstitialAd.shown.Count + ", StartApp " + StartAppWrapper.adsShown);
Console.WriteLine("Saved: selectHorse " + PlayerPrefs.GetInt("selectHorse") + ", ToLevel " + PlayerPrefs.GetInt("ToLevel") + ", PlayedLevel " + PlayerPrefs.GetString("PlayedLevel") + ", LevelCount " + PlayerPrefs.GetInt("LevelCount"));
