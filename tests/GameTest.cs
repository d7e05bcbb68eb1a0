using GoogleMobileAds.Api;
using StartApp;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from fresh engine state, PlayerPrefs and ad counts, with the example's scenes.
public abstract class GameTest {
	protected const float step = 1 / 60f;

	protected GameTest() {
		Engine.Reset();
		BannerView.shown.Clear();
		InterstitialAd.shown.Clear();
		StartAppWrapper.banners.Clear();
		StartAppWrapper.adsShown = 0;
		StartAppWrapper.adLoaded = false;
		Scenes.Register();
	}

	protected static T Find<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }

	// Loads a scene and plays its first frame.
	protected static void Open(int scene) {
		Application.LoadLevel(scene);
		Engine.Frame(step);
	}

	protected static void Play(float seconds) {
		for (int i = 0; i < (int)System.Math.Round(seconds / step); i++)
			Engine.Frame(step);
	}
}
