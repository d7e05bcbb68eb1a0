/*
 * Checks the main menu scene, build index 0, through the engine stub: the click sound and store
 * links, the horse picker and its saved choice, the ad stubs' records and the GoogleFu text table.
 * Some tests call Application.LoadLevel(0) alone, which runs only Awake, and others use Open or
 * Play where a behaviour needs Start, Update or coroutines. Results are read from the stubs' host
 * fields, such as Application.openedURL, Application.quitAsked and AudioSource.isPlaying.
 */
using System;
using System.IO;
using System.Linq;
using GoogleFu;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest {

	[Fact]
	public void StartLevelClicksKeepsTheAdObjectAndLoadsTheLevel() {
		Application.LoadLevel(0);
		AudioSource click = Find<AudioSource>("Camera");
		// StartLevel loads the level within the call, with no frame; afterwards Menu and Camera
		// are gone while Ads remains, as only a kept root survives a load.
		Find<GameMenu>("Menu").StartLevel();
		Assert.True(click.isPlaying);
		Assert.NotNull(GameObject.Find("Ads"));
		Assert.NotNull(GameObject.Find("GAME_SETTINGS"));
		Assert.Null(GameObject.Find("Menu"));
		Assert.Null(GameObject.Find("Camera"));
	}

	[Fact]
	public void StorePagesClickAndOpenThePage() {
		Application.LoadLevel(0);
		AudioSource click = Find<AudioSource>("Camera");
		GameMenu menu = Find<GameMenu>("Menu");
		menu.ToGame("com.example.othergame");
		Assert.True(click.isPlaying);
		Assert.Equal("market://details?id=com.example.othergame", Application.openedURL);
		// Reset by hand so the second click and URL are seen as new.
		click.isPlaying = false;
		Application.openedURL = null;
		menu.MoreGames();
		Assert.True(click.isPlaying);
		Assert.StartsWith("market://search?q=pub:", Application.openedURL);
		Assert.True(Uri.IsWellFormedUriString(Application.openedURL, UriKind.Absolute));
	}

	[Fact]
	public void HorseChoiceShowsTheSavedHorseAndTheArrowsStepWrapAndSave() {
		// Traced over four horses: saved 2 shows horse 2; right goes to 3 and hides the right
		// arrow; right again wraps to 0 and saves it; left wraps back to 3; a last right saves 0.
		PlayerPrefs.SetInt("selectHorse", 2);
		Open(0);
		controlMenuPanel panel = Find<controlMenuPanel>("Menu");
		Assert.Equal(new[] { false, false, true, false }, panel.horses.Select(h => h.activeSelf));
		Assert.True(panel.leftButton.activeSelf && panel.rightButton.activeSelf);
		panel.arrowButton(true);
		Assert.True(panel.horses[3].activeSelf);
		Assert.False(panel.rightButton.activeSelf);
		panel.arrowButton(true);
		Assert.Equal(0, PlayerPrefs.GetInt("selectHorse"));
		panel.arrowButton(false);
		Assert.Equal(3, PlayerPrefs.GetInt("selectHorse"));
		panel.arrowButton(true);

		// Back in the menu, the saved horse 0 is shown without a left arrow.
		Open(0);
		panel = Find<controlMenuPanel>("Menu");
		Assert.Equal(new[] { true, false, false, false }, panel.horses.Select(h => h.activeSelf));
		Assert.False(panel.leftButton.activeSelf);
		Assert.True(panel.rightButton.activeSelf);
	}

	[Fact]
	public void MenuLinksOpenPagesAndQuitQuitsWhenStartAppLetsIt() {
		Open(0);
		controlMenuPanel panel = Find<controlMenuPanel>("Menu");
		panel.otherGame();
		Assert.StartsWith("https://", Application.openedURL);
		panel.rateButton();
		Assert.StartsWith("market://details?id=", Application.openedURL);
		Assert.False(Application.quitAsked);
		// quitGame sets quitAsked here while the StartApp stub's onBackPressed answers false.
		panel.quitGame();
		Assert.True(Application.quitAsked);
	}

	[Fact]
	public void BannerIsASmartBannerAtTheBottomKeptAcrossLoads() {
		Open(0);
		BannerView banner = Assert.Single(BannerView.shown);
		Assert.Equal(AdSize.SmartBanner, banner.size);
		Assert.Equal(AdPosition.Bottom, banner.position);
		// The banner component stays reachable after the load because Ads is kept.
		Application.LoadLevel(1);
		Assert.NotNull(GameObject.Find("Ads").GetComponent<AdmobBanner>());
	}

	[Fact]
	public void InterstitialShowsWhenDueThenEvery80Seconds() {
		// One interstitial on the first frame, none more within 79 seconds and a second by 81,
		// which puts the repeat at 80 seconds.
		Open(0);
		Assert.Single(InterstitialAd.shown);
		Play(79);
		Assert.Single(InterstitialAd.shown);
		Play(2);
		Assert.Equal(2, InterstitialAd.shown.Count);
	}

	[Fact]
	public void MenuTextTableFindsRowsByIdOrNameAndTextsByLanguageOrColumn() {
		Application.LoadLevel(0);
		MenuScene text = Find<MenuScene>("MenuScene");
		Assert.Equal("Geri", text.GetRow(MenuScene.rowIds.ID_BACK).GetStringData("tr"));
		// ZH-CN gives 返回, column 7 of the Back row added in Scenes.
		Assert.Equal("返回", text.GetRow("ID_BACK").GetStringData("ZH-CN"));
		Assert.Equal("Acceleration", ((MenuSceneRow)text.GetGenRow("ID_ACCELERATION"))[0]);
		Assert.Equal("Atrás", ((MenuSceneRow)text.GetGenRow(MenuScene.rowIds.ID_BACK)).GetStringDataByIndex(10));

		// Console.Error is swapped for a StringWriter so the error for a missing row can be read,
		// and restored in finally even when an assertion fails.
		TextWriter console = Console.Error;
		StringWriter errors = new StringWriter();
		Console.SetError(errors);
		try {
			Assert.Null(text.GetRow("ID_NOTHING"));
			Assert.Null(text.GetGenRow("ID_NOTHING"));
		} finally {
			Console.SetError(console);
		}
		Assert.Contains("ID_NOTHING is not a member", errors.ToString());

		text.Clear();
		Assert.Empty(text.Rows);
	}
}
