// One short test a job of shared/JOBS.md, each driving the example's own scenes as a player would.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Tests share Engine's statics, PlayerPrefs and the ad statics, so the assembly runs them one at a
/// time and each test sets the statics it relies on.
/// </summary>
public class GameTests {
	/// <summary>
	/// One writer per test instance collects everything printed across all Play and Do calls of
	/// that test, so Count sees the whole run.
	/// </summary>
	StringWriter output = new StringWriter();

	/// <summary>
	/// Builds the scene afresh, with the game's statics as a new start leaves them, then runs the
	/// commands (';' between them) and answers all that was printed.
	/// </summary>
	string Play(string scene, string commands = "") {
		// Redirects Debug.Log and the session's own prints into output.
		Console.SetOut(output);
		pause.aarif = false;
		// A test that ends paused leaves timeScale at 0, and Frame multiplies the step by it, so
		// every later frame would have deltaTime 0.
		Time.timeScale = 1;
		Session.Load(scene);
		return Do(commands);
	}

	string Do(string commands) {
		// Commands are split on ';' and trimmed; Session.Do's answer is ignored, so commands after
		// a quit still run.
		foreach (string command in commands.Split(';', StringSplitOptions.RemoveEmptyEntries)) Session.Do(command.Trim());
		return output.ToString();
	}

	/// <summary>
	/// These answer null or throw when the object isn't in the current scene.
	/// </summary>
	static GameObject Obj(string name) { return Session.Find(name); }
	static T Get<T>(string name) { return Obj(name).GetComponent<T>(); }
	static Vector3 Pos(string name) { return Obj(name).transform.position; }
	static string Text(string name) { return Get<Text>(name).text; }
	/// <summary>
	/// Looked up on each use because each city load makes a new player.
	/// </summary>
	static move Car { get { return Get<move>("player"); } }
	/// <summary>
	/// Counts occurrences by splitting: "x a x" split on "x" gives three parts, so 2.
	/// </summary>
	int Count(string text) { return output.ToString().Split(text).Length - 1; }

	// Scene 0, splash

	[Fact]
	public void SplashLoadsTheMainMenuAfter8Point3Seconds() {
		// Each frame is 1/60 s, so 495 frames are 8.25 s and 505 about 8.42 s; the change is
		// expected between them.
		Play("splash", "frames 495");
		Assert.NotNull(Obj("splash"));
		Do("frames 10");
		Assert.NotNull(Obj("menu"));
	}

	[Fact]
	public void LoadingBarStartsTheAdsFillsWrapsAndSwitchesOff() {
		// One frame is enough for every active script's Awake and Start to run.
		string log = Play("splash", "frames 1");
		foreach (string asked in new[] { "Heyzap start YOUR_HEYZAP_PUBLISHER_ID", "Heyzap interstitial fetch default", "AdBuddiz key", "AdBuddiz cache ads", "AppLovin initialize" })
			Assert.Contains(asked, log);
		Assert.True(Obj("admob").activeSelf);
		// 59 frames in all is about 0.98 s; after 90 frames, 1.5 s, the fill is expected near 0.3.
		Do("frames 58");
		Assert.Equal(0f, Get<Image>("loadingbar").fillAmount);
		Do("frames 31");
		Assert.InRange(Get<Image>("loadingbar").fillAmount, 0.28f, 0.32f);
		Do("frames 80");
		Assert.InRange(Get<Image>("loadingbar").fillAmount, 0f, 0.5f);
		Do("frames 320");
		Assert.False(Obj("loadingbar").activeSelf);
		Assert.False(Obj("admob").activeSelf);
	}

	[Fact]
	public void AdmobInterstitialLoadsAndIsShownOnce() {
		Assert.Contains("AdMob interstitial load ca-app-pub-", Play("splash", "frames 10"));
		// Counts over the whole log of ten frames, so a second show would fail this.
		Assert.Equal(1, Count("AdMob interstitial show"));
	}

	// Scene 1, main menu

	[Fact]
	public void EscapeTogglesTheQuitPanelNoClosesItYesQuits() {
		string[] buttons = { "play", "more", "share", "soundon", "soundoff" };
		// With Sound saved as 0, closing the panel is expected to leave soundon hidden; after
		// DeleteAll it is expected shown.
		PlayerPrefs.SetInt("Sound", 0);
		// The first frame runs Start before the key goes down; the key is then seen by the next
		// frame only.
		Play("main menu", "frames 1; key Escape; frames 1");
		Assert.True(Obj("quitpanel").activeSelf);
		Assert.All(buttons, b => Assert.False(Obj(b).activeSelf));
		Do("key Escape; frames 1");
		Assert.False(Obj("quitpanel").activeSelf);
		Assert.All(buttons.Where(b => b != "soundon"), b => Assert.True(Obj(b).activeSelf));
		Assert.False(Obj("soundon").activeSelf);

		PlayerPrefs.DeleteAll();
		Play("main menu", "frames 1; key Escape; frames 1; tap menu NoButton");
		Assert.False(Obj("quitpanel").activeSelf);
		Assert.True(Obj("soundon").activeSelf);
		Assert.False(Obj("soundoff").activeSelf);
		Do("tap menu YesButton");
		Assert.True(Engine.quitRequested);
	}

	[Fact]
	public void SoundButtonsMuteAndUnmuteAndTheSavedChoiceIsApplied() {
		PlayerPrefs.DeleteAll();
		// AudioListener.pause is static and outlives earlier tests, so it is set first.
		AudioListener.pause = false;
		Play("main menu", "frames 1");
		Assert.True(Obj("soundon").activeSelf);
		Assert.False(Obj("soundoff").activeSelf);
		Do("tap menu SoundonFunction");
		Assert.True(AudioListener.pause);
		Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
		// PlayerPrefs live for the whole run, so the rebuilt menu reads the choice saved just
		// before.
		Play("main menu", "frames 1");
		Assert.True(AudioListener.pause);
		Assert.True(Obj("soundoff").activeSelf);
		Assert.False(Obj("soundon").activeSelf);
		Do("tap menu SoundoffFunction");
		Assert.False(AudioListener.pause);
		Assert.True(Obj("soundon").activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
	}

	[Fact]
	public void MenuButtonsOpenTheDeveloperPageShareAndLoadStoreAndCity() {
		string log = Play("main menu", "tap menu MoreButton; tap menu SharButton");
		Assert.Contains("open https://play.google.com/store/apps/developer?id=", log);
		Assert.Contains("share Share App: https://play.google.com/store/apps/details?id=com.example.game", log);
		Do("tap menu ldstr");
		Assert.NotNull(Obj("store"));
		Play("main menu", "tap menu loadcity");
		Assert.NotNull(Obj("player"));
	}

	[Fact]
	public void AdmobBannerButtonsReachTheJavaBannerAndPlayHidesIt() {
		string log = Play("main menu", "tap menu ShowADmobBanner; tap menu HideAdmobBanner");
		// Create and load are logged by the Java banner; "banner loaded" returns through
		// onAdLoaded to the demo script's listener.
		Assert.Contains("AdMob banner create ca-app-pub-0000000000000000/0000000000 320x50", log);
		Assert.Contains("AdMob banner load", log);
		Assert.Contains("banner loaded", log);
		Assert.True(log.IndexOf("AdMob banner show") < log.IndexOf("AdMob banner hide"));
		// The banner is static and outlives the scene load, so this show reuses it, and a second
		// hide is expected from loading the city.
		Do("tap menu ShowADmobBanner; tap menu loadcity");
		Assert.Equal(2, Count("AdMob banner hide"));
	}

	[Fact]
	public void AdButtonsAskEachAdSdk() {
		// Each interstitial tap is followed by frames, so its clone's scripts get frames to run.
		string log = Play("main menu", "frames 1; tap menu showHzap; tap menu bannerAd; tap menu ShowAdBuddiz; tap menu ShowUnityADs; tap menu ShowStartAppInterstitial; tap menu showadmobInt; frames 2; tap menu showadmobInt; frames 2");
		// The pair joined by a newline checks that the StartApp show is followed at once by a new
		// load.
		foreach (string asked in new[] { "Heyzap start YOUR_HEYZAP_PUBLISHER_ID_MENU", "AdBuddiz key YOUR_ADBUDDIZ_PUBLISHER_KEY_MENU", "AdBuddiz cache ads", "Unity Ads initialize", "StartApp init",
			"Heyzap interstitial show default", "Heyzap banner show top", "AdBuddiz show ad", "Unity Ads show", "StartApp show ad" + Environment.NewLine + "StartApp load ad" })
			Assert.Contains(asked, log);
		// The original is outside Engine.objects, so only the two clones are counted.
		Assert.Equal(2, Engine.objects.Count(o => o.name == "admobInt(Clone)"));
		Assert.Equal(2, Count("AdMob interstitial show"));
	}

	[Fact]
	public void UnityAdIsNotShownBeforeUnityAdsIsReady() {
		// isReady answers isInitialized, which an earlier test may have left true.
		Advertisement.isInitialized = false;
		Assert.DoesNotContain("Unity Ads show", Play("main menu", "tap menu ShowUnityADs"));
	}

	[Fact]
	public void BackKeyShowsTheStartAppAdAndQuitsWhenNoneIsLoaded() {
		// The first Escape uses the loaded StartApp ad, which unloads it, so the next back press
		// finds none.
		Assert.Contains("StartApp back ad for menu", Play("main menu", "frames 1; key Escape; frames 2"));
		Assert.False(Engine.quitRequested);
		Do("key Escape; frames 2");
		Assert.True(Engine.quitRequested);
	}

	// Scene store

	[Fact]
	public void StoreBackLoadsTheMainMenu() {
		Play("store", "tap store hogm");
		Assert.NotNull(Obj("menu"));
	}

	// Scene city

	[Fact]
	public void CarDrivesFasterOverTimeFromLaneThreeAndShowsTheScores() {
		PlayerPrefs.SetInt("Score", 7);
		Play("city", "frames 60");
		// From -4.5 to 1.5 in 60 frames is 0.1 per frame; Plane03 sits at z 1.5.
		Assert.Equal(1.5f, Car.playerpos.x, 3);
		Assert.Equal(Pos("Plane03").z, Car.playerpos.z);
		Assert.Equal("Score: 0", Text("count"));
		Assert.Equal("Your Score : 00", Text("score"));
		Assert.Equal("High Score : 7", Text("highscore"));
		// 1800 frames are 30 s; each further 900 frames, 15 s, is expected to raise xa by 0.03.
		Do("frames 1800");
		Assert.Equal(0.13f, Car.xa);
		Do("frames 900");
		Assert.Equal(0.16f, Car.xa);
		Do("frames 900");
		Assert.Equal(0.19f, Car.xa);
	}

	[Fact]
	public void LaneChangesMoveOneLaneAndLimitersTurnsAndCrashesBlockThem() {
		// A frame first, so Start has run before the lane taps.
		Play("city", "frames 1; tap player righttrue; frames 5");
		Assert.Equal(0.5f, Car.playerpos.z, 3);
		Do("tap player lefttrue; frames 5");
		Assert.Equal(1.5f, Car.playerpos.z, 3);
		Do("enter player leftlimit; tap player lefttrue; frames 5; enter player turnlimiter; tap player righttrue; frames 5");
		Assert.Equal(1.5f, Car.playerpos.z, 3);
		Do("exit player turnlimiter; exit player leftlimit; tap player turnleft");
		Assert.Equal(2.5f, Car.playerpos.z, 3);
		Do("tap player turnright2");
		Assert.Equal(1.5f, Car.playerpos.z, 3);
		Do("tap player turnright; frames 10");
		Assert.Equal(1.5f, Car.playerpos.z, 3);
		Do("frames 15");
		Assert.Equal(0.5f, Car.playerpos.z, 3);
		// Plane8 is built at z -1.5 and Plane4 at x 20; the car is expected to take those values.
		Do("enter player Plane8; enter player Plane4");
		Assert.Equal(-1.5f, Car.playerpos.z);
		Assert.Equal(20f, Car.playerpos.x);
		Do("enter player turn; tap player righttrue; frames 5");
		Assert.Equal(19f, Car.playerpos.x, 3);
		Do("enter player hurdle; tap player lefttrue; frames 5");
		Assert.Equal(19f, Car.playerpos.x, 3);
	}

	[Fact]
	public void CoinIsPickedUpCountedAndRaisesTheHighScore() {
		PlayerPrefs.DeleteAll();
		Play("city", "frames 1; enter player coin; frames 1");
		Assert.False(Obj("coin").activeSelf);
		Assert.Equal("Score: 1", Text("count"));
		Assert.Equal("Your Score : 01", Text("score"));
		Assert.Equal("High Score : 1", Text("highscore"));
		Assert.Equal(1, PlayerPrefs.GetInt("Score"));
	}

	[Fact]
	public void Ramp1RaisesTheCarAndLeavingRamp2LandsIt() {
		Play("city", "frames 1; enter player ramp1");
		Assert.Equal(0.7f, Car.playerpos.y);
		Do("exit player ramp2");
		Assert.Equal(0f, Car.playerpos.y);
	}

	[Fact]
	public void TurnsChangeTheHeadingAndTheCameraFollows() {
		Play("city", "frames 2");
		Assert.Equal(Pos("player").x - 4, Pos("camera").x, 3);
		Do("enter player turn; frames 2");
		Assert.Equal(360f, Car.angl.y);
		float z = Car.playerpos.z;
		Do("frames 1");
		Assert.Equal(z - 0.1f, Car.playerpos.z, 3);
		Assert.Equal(Pos("player").z + 3, Pos("camera").z, 3);
		Do("enter player turnback; frames 1");
		Assert.Equal(270f, Car.angl.y);
		Do("enter player turn");
		Assert.Equal(360f, Car.angl.y);
	}

	[Fact]
	public void CrashStopsTheCarThenShowsGameOverAndOneInterstitial() {
		Play("city", "frames 1; enter player hurdle; frames 1");
		Vector3 crashed = Car.playerpos;
		Assert.Equal(-0.1f, crashed.y, 3);
		Assert.True(Get<ParticleSystem>("smoke").enableEmission);
		Assert.True(Get<AudioSource>("hitsound").isPlaying);
		Assert.False(Obj("gameoverpanel").activeSelf);
		Do("frames 130");
		Assert.Equal(crashed.x, Car.playerpos.x);
		Assert.True(Obj("gameoverpanel").activeSelf);
		Assert.Equal(1, Count("Heyzap interstitial show"));
		Play("city", "frames 1; exit player obstacle");
		Assert.True(move.isdestroyed);
	}

	[Fact]
	public void EscapePausesAndResumesButNotACrashedCar() {
		Assert.Contains("AdBuddiz show ad", Play("city", "frames 40; key Escape; frames 2"));
		Assert.True(Obj("pausepanel").activeSelf);
		Assert.False(Obj("pausebtn").activeSelf);
		// With timeScale 0 each frame's deltaTime is 0.
		Assert.Equal(0f, Time.timeScale);
		Assert.False(Get<AudioSource>("engine").isPlaying);
		Do("key Escape; frames 2");
		Assert.False(Obj("pausepanel").activeSelf);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Get<AudioSource>("engine").isPlaying);
		Play("city", "frames 1; enter player hurdle; key Escape; frames 1");
		Assert.False(pause.aarif);
	}

	[Fact]
	public void GameOverButtonsLoadCityOrMenuAndMoveClearsThePause() {
		Play("city", "tap gameoverpanel reset");
		// One load from Play and one from reset; the later count of 4 adds this test's next Play
		// and its reset.
		Assert.Equal(2, Count("scene: city"));
		Do("tap gameoverpanel gohome");
		Assert.NotNull(Obj("menu"));
		Play("city", "frames 1; key Escape; frames 1; tap player reset");
		Assert.False(pause.aarif);
		Assert.Equal(4, Count("scene: city"));
		Play("city", "frames 1; key Escape; frames 1; tap player gohome");
		Assert.False(pause.aarif);
		Assert.NotNull(Obj("menu"));
	}

	[Fact]
	public void AiCarsSwitchOnDriveAreKnockedBackAndSwitchOff() {
		Play("city", "frames 1; enter player ai1; enter player ai2; frames 1");
		Vector3 ai1 = Pos("aicar1"), ai2 = Pos("aicar2");
		Do("frames 20");
		// One unit in 20 frames is 0.05 per frame; the knock back is expected at 0.4 before the
		// next frame's 0.05.
		Assert.Equal(ai1.x - 1f, Pos("aicar1").x, 3);
		Assert.Equal(ai2.z + 1f, Pos("aicar2").z, 3);
		Do("enter aicar1 player; frames 1");
		Assert.Equal(ai1.x - 1f + 0.4f - 0.05f, Pos("aicar1").x, 3);
		Do("frames 900");
		Assert.False(Obj("aicar1").activeSelf);
		Do("tap player insai");
		Assert.Equal(23.59f, Pos("aicar1(Clone)").x);
		Assert.NotNull(Obj("aicar2(Clone)"));
		Play("city", "frames 1; enter player ai3; frames 1; enter player hurdle");
		ai1 = Pos("aicar3");
		Do("frames 10");
		Assert.Equal(ai1, Pos("aicar3"));
	}

	[Fact]
	public void RoadPiecesArePlacedInTurnAndTheCloneRuns() {
		// Six taps of doit, each placing one road piece.
		Play("city", "frames 1" + string.Concat(Enumerable.Repeat("; tap player doit", 6)));
		GameObject[] pieces = Engine.objects.Where(o => o.name.StartsWith("track") && o.name.EndsWith("(Clone)")).ToArray();
		// After track5 the order wraps to track1.
		Assert.Equal(new[] { "track1", "track2", "track3", "track4", "track5", "track1" }, pieces.Select(p => p.name.Replace("(Clone)", "")));
		// 6 × 90.6 is 543.6.
		Assert.Equal(6 * 90.6f, pieces[5].transform.position.x, 2);
		Do("tap clone dooo");
		// 5 × -51.776 is -258.88.
		Assert.Equal(5 * -51.776f, Engine.objects.Last().transform.position.z, 2);
		// Six pieces from doit plus five from dooo.
		Assert.Equal(11, Engine.objects.Count(o => o.name.EndsWith("(Clone)")));
		Vector3 clone = Get<cls>("clone").cpos;
		Do("frames 10");
		Assert.Equal(clone.x + 1f, Get<cls>("clone").cpos.x, 3);
		Do("enter clone forclone; frames 10");
		Assert.Equal(clone.z - 1f, Get<cls>("clone").cpos.z, 3);
		Do("enter clone forclone1; frames 10");
		Assert.Equal(clone.x + 2f, Get<cls>("clone").cpos.x, 3);
		Do("tap player takeclone");
		Assert.Equal(Car.playerpos.x, Car.cpos.x);
	}

	[Fact]
	public void CoinPlaysTheSparkleSoundAndSparklesFor0Point3Seconds() {
		// 15 frames are 0.25 s and 20 frames about 0.33 s, so the sparkle is expected to stop
		// between 0.25 s and 0.33 s.
		Play("city", "frames 1; enter player coin; frames 15");
		Assert.True(Get<AudioSource>("sparklesound").isPlaying);
		Assert.True(Get<ParticleSystem>("sparkle").enableEmission);
		Do("frames 5");
		Assert.False(Get<ParticleSystem>("sparkle").enableEmission);
	}

	[Fact]
	public void EngineSoundStartsAfterHalfASecondAndStopsOnACrash() {
		// 25 frames are about 0.42 s and 35 about 0.58 s.
		Play("city", "frames 25");
		Assert.False(Get<AudioSource>("engine").isPlaying);
		Do("frames 10");
		Assert.True(Get<AudioSource>("engine").isPlaying);
		Do("enter player hurdle; frames 1");
		Assert.False(Get<AudioSource>("engine").isPlaying);
	}

	[Fact]
	public void CoinSpinsWaterFlowsAndTheFollowerKeepsThePlayersX() {
		Play("city", "frames 60");
		// 180 degrees in 60 frames is 3 per frame; water at z 18 is 0.3 per frame.
		Assert.Equal(180f, Obj("coin").transform.localEulerAngles.x, 2);
		Assert.Equal(18f, Pos("water").z, 2);
		Assert.Equal(Pos("player").x, Pos("follower").x);
	}

	[Fact]
	public void CleanUpDestroysObstaclesAndAnInstLeavingDestroysTheDestroyer() {
		Play("city", "enter cleanup obstacle");
		Assert.Null(Obj("obstacle"));
		Play("city");
		// test1's handler is called by itself through reflection, since an enter command would
		// also reach the other script on the cleanup object.
		typeof(test1).GetMethod("OnTriggerEnter", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Get<test1>("cleanup"), new object[] { Get<Collider>("obstacle") });
		Assert.Null(Obj("obstacle"));
		Do("exit destroyer inst");
		Assert.Null(Obj("destroyer"));
	}
}
