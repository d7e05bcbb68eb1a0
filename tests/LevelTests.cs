/*
 * Drives the level scene, build index 1, through the engine stub and checks the rider's movement
 * and animation, the start and finish placement, the progress saved in PlayerPrefs and the ad
 * stubs' counts. Each test gets fresh state from GameTest's constructor. Application.LoadLevel
 * alone runs only Awake, while Open and Play add the frames that run Start, Update and coroutines.
 * Collisions are acted out by Enter, which sends OnTriggerEnter to a named object with the horse's
 * CharacterController. The rider's state is read from the animator of the horse at horseCount.
 */
using GoogleMobileAds.Api;
using StartApp;
using UnityEngine;
using Xunit;

public class LevelTests : GameTest {

	static ExampleClass Rider() { return Find<ExampleClass>("Horse"); }

	static void Enter(string trigger) {
		GameObject.Find(trigger).SendMessage("OnTriggerEnter", GameObject.Find("Horse").GetComponent<CharacterController>());
	}

	/// <summary>
	/// Joins the names of every set bool, so one state reads run, walk or idle and two at once read
	/// joined, such as walkidle; an exact Assert.Equal therefore also checks that the other bools
	/// are clear.
	/// </summary>
	static string State(ExampleClass rider) {
		Animator a = rider.anim[rider.horseCount];
		return (a.GetBool("run") ? "run" : "") + (a.GetBool("walk") ? "walk" : "") + (a.GetBool("idle") ? "idle" : "");
	}

	[Fact]
	public void LevelStartStoresLevelOneFirstThenPlacesTheHorseAndTheFinish() {
		// Before any frame only Awake has run, yet ToLevel already holds 1, PlayedLevel is unset
		// and the horse is still at z 0, not at Level_1's start at z 5.
		Application.LoadLevel(1);
		Assert.Equal(1, PlayerPrefs.GetInt("ToLevel"));
		Assert.False(PlayerPrefs.HasKey("PlayedLevel"));
		Assert.Equal(0f, GameObject.Find("Horse").transform.position.z);

		// With ToLevel 2 the first frame moves the horse to Level_2's start position and rotation
		// and the finish to Level_2's finish, and it records "2," with a trailing comma.
		PlayerPrefs.SetInt("ToLevel", 2);
		Open(1);
		Transform horse = GameObject.Find("Horse").transform;
		Transform start = GameObject.Find("LevelPoints/Level_2/StartPoint").transform;
		Assert.Equal(start.position, horse.position);
		Assert.Equal(start.rotation, horse.rotation);
		Assert.Equal(GameObject.Find("LevelPoints/Level_2/FinishPoint").transform.position, GameObject.Find("Finish").transform.position);
		Assert.Equal("2,", PlayerPrefs.GetString("PlayedLevel"));

		// Escape reloads the scene within one frame, so Find returns a new horse transform.
		Input.PressKey(KeyCode.Escape);
		Engine.Frame(step);
		Assert.NotSame(horse, GameObject.Find("Horse").transform);
	}

	[Fact]
	public void PlayedLevelRecordAddsEachLevelOnce() {
		// PlayedLevel is a list with a comma after each level; two loads of level 1 append "1,"
		// once, so "2," becomes "2,1," and stays that way.
		PlayerPrefs.SetInt("ToLevel", 1);
		PlayerPrefs.SetString("PlayedLevel", "2,");
		Application.LoadLevel(1);
		Assert.Equal("2,1,", PlayerPrefs.GetString("PlayedLevel"));
		Application.LoadLevel(1);
		Assert.Equal("2,1,", PlayerPrefs.GetString("PlayedLevel"));
	}

	[Fact]
	public void RidingRunsTheSavedHorseAlongItsFacing() {
		// Level 2 starts at x 10 facing +x, so the x range 15.5 to 16.1 after one second means
		// about 6 units run along the facing, with z unchanged.
		PlayerPrefs.SetInt("selectHorse", 3);
		PlayerPrefs.SetInt("ToLevel", 2);
		Open(1);
		ExampleClass rider = Rider();
		Assert.True(rider.horses[3].activeSelf);
		rider.MovementJoystick.vertical = 1;
		Play(1);
		Assert.Equal("run", State(rider));
		Assert.True(rider.MAX[3].IsPlaying("flip"));
		Assert.True(rider.walk.isPlaying && rider.idle.isPlaying);
		Assert.InRange(rider.transform.position.x, 15.5f, 16.1f);
		Assert.InRange(rider.transform.position.z, -0.01f, 0.01f);
	}

	[Fact]
	public void StickBandsSetWalkOrIdleAndIdleClearsTheFlipAndPausesWalking() {
		Open(1);
		ExampleClass rider = Rider();
		rider.MovementJoystick.vertical = 1;
		Engine.Frame(step);
		Assert.True(rider.isAnimCross);
		rider.MovementJoystick.vertical = 0.5f;
		Engine.Frame(step);
		Assert.Equal("walk", State(rider));
		Assert.True(rider.isAnimCross);
		// A push back of the same size gives walk like a push forward.
		rider.MovementJoystick.vertical = -0.5f;
		Engine.Frame(step);
		Assert.Equal("walk", State(rider));
		rider.MovementJoystick.vertical = 0.1f;
		Engine.Frame(step);
		Assert.Equal("idle", State(rider));
		Assert.False(rider.isAnimCross);
		Assert.False(rider.walk.isPlaying);
	}

	[Fact]
	public void NoSoundWhenSoundIsOffAndNoMoveWhenMovingIsOff() {
		PlayerPrefs.SetInt("isSound", 0);
		Open(1);
		ExampleClass rider = Rider();
		rider.MovementJoystick.vertical = 1;
		Play(0.5f);
		Assert.False(rider.walk.isPlaying || rider.idle.isPlaying);

		// Clearing isMove mid-run gives idle and leaves the position exactly as it was.
		rider.isMove = false;
		Vector3 at = rider.transform.position;
		Play(0.5f);
		Assert.Equal("idle", State(rider));
		Assert.Equal(at, rider.transform.position);
	}

	[Fact]
	public void HorseTurnsWithTheStickJumpsAndFallsBack() {
		Open(1);
		ExampleClass rider = Rider();
		rider.MovementJoystick.horizontal = 1;
		Play(1.5f);
		rider.MovementJoystick.horizontal = 0;
		rider.MovementJoystick.vertical = 1;
		Play(0.5f);
		Assert.InRange(rider.transform.position.x, 2.5f, 3.1f);
		Assert.InRange(rider.transform.position.z, -0.01f, 0.01f);

		// Jump is held for one frame only; 0.2 seconds later the horse is above 0.5, and a second
		// later it is back on the ground, where the CharacterController stub sets y to exactly 0.
		Input.HoldButton("Jump", true);
		Engine.Frame(step);
		Input.HoldButton("Jump", false);
		Play(0.2f);
		Assert.True(rider.transform.position.y > 0.5f);
		Play(1);
		Assert.Equal(0f, rider.transform.position.y);
	}

	[Fact]
	public void FinishingTheNewestLevelShowsThePagesAndAdvancesProgress() {
		// ToLevel equals LevelCount, so this is the newest level; startAds false keeps the start
		// ad away in the first 3 seconds, and the single StartApp ad counted after the finish
		// comes from finishing.
		PlayerPrefs.SetInt("ToLevel", 2);
		PlayerPrefs.SetInt("LevelCount", 2);
		Application.LoadLevel(1);
		FinishPoint finish = Find<FinishPoint>("Finish");
		finish.startAds = false;
		Play(3);
		Assert.Empty(StartAppWrapper.banners);
		Assert.Equal(0, StartAppWrapper.adsShown);

		Enter("Finish");
		Assert.False(Rider().isMove);
		Assert.False(finish.GUI.activeSelf || finish.joystick.activeSelf);
		Assert.True(finish.CongPanel.activeSelf);
		Assert.False(finish.finishPage.activeSelf);
		Play(0.35f);
		Assert.True(finish.bg.activeSelf && finish.finishPage.activeSelf);
		Assert.False(finish.CongPanel.activeSelf);
		Assert.Equal(3, PlayerPrefs.GetInt("LevelCount"));
		Assert.Equal(1, StartAppWrapper.adsShown);
	}

	[Fact]
	public void ProgressStaysOnAnEarlierLevelAndNothingHappensPastTheLastLevel() {
		// ToLevel 1 is below LevelCount 2, an earlier level, so finishing it leaves LevelCount at
		// 2.
		PlayerPrefs.SetInt("ToLevel", 1);
		PlayerPrefs.SetInt("LevelCount", 2);
		Open(1);
		Enter("Finish");
		Play(0.35f);
		Assert.Equal(2, PlayerPrefs.GetInt("LevelCount"));

		PlayerPrefs.DeleteAll();
		Open(1);
		// Set after the first frame and past TotalLevelCount 2; entering the finish then changes
		// nothing and LevelCount is never written.
		PlayerPrefs.SetInt("ToLevel", 3);
		FinishPoint finish = Find<FinishPoint>("Finish");
		Enter("Finish");
		Play(0.35f);
		Assert.True(Rider().isMove);
		Assert.False(finish.CongPanel.activeSelf || finish.finishPage.activeSelf);
		Assert.False(PlayerPrefs.HasKey("LevelCount"));
	}

	[Fact]
	public void StartAdShowsTwoSecondsInAndNotAgainAtTheFinish() {
		// Time runs from zero here, so the ad is due between 1.9 and 2.1 seconds of play.
		Application.LoadLevel(1);
		Find<FinishPoint>("Finish").startAds = true;
		Play(1.9f);
		Assert.Equal(0, StartAppWrapper.adsShown);
		Play(0.2f);
		Assert.Equal(1, StartAppWrapper.adsShown);
		Enter("Finish");
		Play(0.5f);
		Assert.Equal(1, StartAppWrapper.adsShown);
	}

	[Fact]
	public void StartZoneShowsAnAdOnTheSecondFifthEntryAndOtherZonesEveryTime() {
		Open(1);
		int[] shownAfter = new int[5];
		for (int i = 0; i < 5; i++) {
			Enter("StartZone");
			shownAfter[i] = InterstitialAd.shown.Count;
		}
		// Entries 2 and 5 show an interstitial, while StartAdCount counts all five; with
		// StartPoint false each of two more entries shows one, making 4.
		Assert.Equal(new[] { 0, 1, 1, 1, 2 }, shownAfter);
		Assert.Equal(5, PlayerPrefs.GetInt("StartAdCount"));

		Find<Adzone>("StartZone").StartPoint = false;
		Enter("StartZone");
		Enter("StartZone");
		Assert.Equal(4, InterstitialAd.shown.Count);
	}
}
