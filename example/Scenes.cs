// What the game's two scenes hold: their objects and field values, by build index.
using System.Collections.Generic;
using GoogleFu;
using UnityEngine;

/// <summary>
/// Each scene is a method that creates its objects; Engine.LoadLevel(i) runs the i-th registered
/// method after dropping every object whose root is not kept, so the order in Register sets the
/// build indexes.
/// </summary>
public static class Scenes {

	public static void Register() {
		// Cleared first so a second Register does not append the scenes again and shift their
		// indexes.
		Engine.scenes.Clear();
		Engine.scenes.Add(MainMenu);
		Engine.scenes.Add(Level);
	}

	/// <summary>
	/// The GameObject constructor adds each object to Engine.objects; an inactive object also hides
	/// its children from Find, Start and Update through activeInHierarchy.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, bool active = true) {
		GameObject g = new GameObject(name);
		g.transform.parent = parent == null ? null : parent.transform;
		g.SetActive(active);
		return g;
	}

	// Build index 0
	static void MainMenu() {
		// The tests read this AudioSource on Camera as the menu's click sound.
		Make("Camera").AddComponent<AudioSource>();

		// Ads is a root object; the tests expect it to survive the load into the level, which the
		// engine stub allows only for roots marked kept.
		GameObject ads = Make("Ads");
		ads.AddComponent<AdmobBanner>();
		ads.AddComponent<AdmobInterstitial>();

		GameObject menu = Make("Menu");
		menu.AddComponent<GameMenu>().adObject = ads;
		controlMenuPanel panel = menu.AddComponent<controlMenuPanel>();
		// Four menu horses under Menu, indexed 0 to 3 like the saved selectHorse value.
		panel.horses = new GameObject[4];
		for (int i = 0; i < 4; i++)
			panel.horses[i] = Make("MenuHorse_" + i, menu);
		panel.leftButton = Make("LeftArrow", menu);
		panel.rightButton = Make("RightArrow", menu);

		MenuScene text = Make("MenuScene").AddComponent<MenuScene>();
		// Each row holds one text per language column, eleven in all; rows keep their order of
		// addition, and the tests read ID_BACK's "tr" text as Geri and its column 10 as Atrás.
		text.AddRowGeneric(new List<string> { "Acceleration", "Hızlanma", "Beschleunigung", "Aceleração", "Ускорение", "가속", "加速", "加速", "تسارع", "Percepatan", "Aceleración" });
		text.AddRowGeneric(new List<string> { "Back", "Geri", "Zurück", "Voltar", "Назад", "뒤로", "戻る", "返回", "رجوع", "Kembali", "Atrás" });
	}

	// Build index 1
	static void Level() {
		GameObject points = Make("LevelPoints");
		// StartPoint and FinishPoint names repeat in both levels, so the tests find them by path,
		// such as LevelPoints/Level_2/StartPoint.
		for (int n = 1; n <= 2; n++) {
			GameObject level = Make("Level_" + n, points);
			GameObject start = Make("StartPoint", level);
			GameObject end = Make("FinishPoint", level);
			// Level 2 starts at x 10 turned 90 degrees about y, which points its forward at +x,
			// and finishes at x 40; level 1 runs along z from 5 to 30.
			if (n == 2) {
				start.transform.position = new Vector3(10, 0, 0);
				start.transform.rotation = Quaternion.Euler(0, 90, 0);
				end.transform.position = new Vector3(40, 0, 0);
			} else {
				start.transform.position = new Vector3(0, 0, 5);
				end.transform.position = new Vector3(0, 0, 30);
			}
		}

		// The four horse models start inactive, each with an Animator and an Animation, and the
		// horses, anim and MAX arrays share one index.
		GameObject horse = Make("Horse");
		horse.AddComponent<CharacterController>();
		ExampleClass rider = horse.AddComponent<ExampleClass>();
		rider.horses = new GameObject[4];
		rider.anim = new Animator[4];
		rider.MAX = new Animation[4];
		for (int i = 0; i < 4; i++) {
			rider.horses[i] = Make("Horse_" + i, horse, false);
			rider.anim[i] = rider.horses[i].AddComponent<Animator>();
			rider.MAX[i] = rider.horses[i].AddComponent<Animation>();
		}
		rider.walk = Make("WalkSound", horse).AddComponent<AudioSource>();
		rider.idle = Make("IdleSound", horse).AddComponent<AudioSource>();

		GameObject gui = Make("GUI");
		GameObject joystick = Make("Joystick", gui);
		rider.MovementJoystick = joystick.AddComponent<CNAbstractController>();

		// The finish marker, first placed at Level_1's finish.
		GameObject cube = Make("Finish");
		cube.transform.position = new Vector3(0, 0, 30);
		FinishPoint finish = cube.AddComponent<FinishPoint>();
		finish.GUI = gui;
		finish.joystick = joystick;
		// These pages are inactive roots, so GameObject.Find cannot return them until they are
		// shown.
		finish.CongPanel = Make("CongPanel", null, false);
		finish.bg = Make("Background", null, false);
		finish.finishPage = Make("FinishPage", null, false);

		CarToPoint settings = Make("GAME_SETTINGS").AddComponent<CarToPoint>();
		settings.Car = horse;
		settings.Cube = cube;
		// Two, matching the two Level_n groups built above.
		settings.TotalLevelCount = 2;

		Make("StartZone").AddComponent<Adzone>().StartPoint = true;
	}
}
