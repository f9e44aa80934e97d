/*
 * Drives the menu scenes through the Engine. It runs game time for timed loads and camera drift,
 * feeds touches for swipes, clicks selector buttons with PlayerPrefs preset, and calls the social
 * and analytics components directly. Results come from Application.loadedLevel, object activity
 * and transforms, or console Output entries such as LoadLevel, PlayOneShot, OpenURL and
 * ReportProgress.
 */
using GooglePlayGames;
using UnityEngine;
using Xunit;

// Loading screen, hunt selector and its buttons, menu camera, social sharing and analytics.
public class MenuTests : SceneTest
{
	[Fact]
	public void LoadingScreenLoadsLevelOneAfterSevenSecondsOfGameTime()
	{
		Make("Loading").AddComponent<LoadingSceneScript>();
		// 6.9 s of game time is short of the 7 s wait, so level 0 stays loaded.
		Engine.Run(6.9f);
		Assert.Equal(0, Application.loadedLevel);
		// At timeScale 0, ten seconds pass without any game time, so nothing loads. Then 0.2 s at
		// scale 1 brings game time to 7.1 s, which triggers the load.
		Time.timeScale = 0f;
		Engine.Run(10f);
		Assert.Equal(0, Application.loadedLevel);
		Time.timeScale = 1f;
		Engine.Run(0.2f);
		Assert.Equal(1, Application.loadedLevel);
	}

	/// <summary>
	/// Each prefab sits under an inactive holder and every label starts inactive. After the Start
	/// step, any active clone or label therefore comes from the selector's choice.
	/// </summary>
	static SniperSeriesDinoSelector Selector()
	{
		GameObject obj = Make("DinoSelector");
		obj.AddComponent<AudioSource>();
		var selector = obj.AddComponent<SniperSeriesDinoSelector>();
		selector.bronoSaurs = Prefab("bronto");
		selector.Allosaurs = Prefab("allo");
		selector.tiranoSaurs = Prefab("tirano");
		selector.carnotosaurs = Prefab("carno");
		selector.bronoLabel = Make("bronoLabel", false);
		selector.AllosaurusLabel = Make("alloLabel", false);
		selector.tiranoLabel = Make("tiranoLabel", false);
		selector.carnoLabel = Make("carnoLabel", false);
		Engine.Step();
		return selector;
	}

	[Fact]
	public void SelectorShowsTheSavedDinosaurAndMutesTheMusic()
	{
		// Bronosaurs must show only the bronto clone and its label, and MusicValue "False" must
		// mute the selector's AudioSource.
		PlayerPrefs.SetString("DinoName", "Bronosaurs");
		PlayerPrefs.SetString("MusicValue", "False");
		SniperSeriesDinoSelector selector = Selector();
		Assert.True(GameObject.Find("bronto(Clone)"));
		Assert.False(GameObject.Find("tirano(Clone)"));
		Assert.True(selector.bronoLabel.activeSelf);
		Assert.False(selector.tiranoLabel.activeSelf);
		Assert.True(selector.GetComponent<AudioSource>().mute);
	}

	[Fact]
	public void SelectorShowsNothingForAnUnknownName()
	{
		// Raptor matches none of the four names, so no clone is made and every label stays hidden.
		// MusicValue is not set in this test, and the source stays unmuted.
		PlayerPrefs.SetString("DinoName", "Raptor");
		SniperSeriesDinoSelector selector = Selector();
		Assert.Empty(System.Array.FindAll(new[] { "bronto", "allo", "tirano", "carno" }, model => GameObject.Find(model + "(Clone)")));
		Assert.False(selector.bronoLabel.activeSelf || selector.AllosaurusLabel.activeSelf || selector.tiranoLabel.activeSelf || selector.carnoLabel.activeSelf);
		Assert.False(selector.GetComponent<AudioSource>().mute);
	}

	/// <summary>
	/// Each saved name maps to a hunt level. null skips setting DinoName and expects level 4, the
	/// same as Carnotosaurs, while an unknown name expects level 0.
	/// </summary>
	[Theory]
	[InlineData("Bronosaurs", 5)]
	[InlineData("Allosaurs", 3)]
	[InlineData("Tiranosaurs", 6)]
	[InlineData("Carnotosaurs", 4)]
	[InlineData(null, 4)]
	[InlineData("Raptor", 0)]
	public void GoHuntPlaysTheBeginSoundAndLoadsTheChosenHunt(string dinoName, int level)
	{
		if (dinoName != null) PlayerPrefs.SetString("DinoName", dinoName);
		// The click is expected to play beginHunt as a one-shot as well as to load the level.
		Make("dinoHandler").AddComponent<AudioSource>();
		Make("btnGoHunt").AddComponent<LevelSelectorButtonClicks>().beginButtonSOund = new AudioClip { name = "beginHunt" };
		Engine.Step();
		Click("btnGoHunt");
		Assert.Contains("PlayOneShot beginHunt", Output);
		Assert.Contains("LoadLevel " + level, Output);
	}

	[Fact]
	public void GoBackLoadsTheMenu()
	{
		Buttons<LevelSelectorButtonClicks>("btnGoBack");
		Click("btnGoBack");
		Assert.Equal(1, Application.loadedLevel);
	}

	/// <summary>
	/// Places the camera at x and hands its transform to a SwipeCameraScript on a separate object.
	/// </summary>
	static Transform MenuCamera(float x)
	{
		Transform view = Make("MenuCamera").transform;
		view.position = new Vector3(x, 0f, 0f);
		Make("Swiper").AddComponent<SwipeCameraScript>().player = view;
		return view;
	}

	[Fact]
	public void MenuCameraDriftsLeftToItsLimitAndTurnsEvery15Seconds()
	{
		// Starting at -50, the camera drifts left and holds near -60 at 14.9 s. One second later,
		// past 15 s, it has turned and moved right to between -58.5 and -57.
		Transform view = MenuCamera(-50f);
		Engine.Run(14.9f);
		Assert.InRange(view.position.x, -60.1f, -59.9f);
		Engine.Run(1f);
		Assert.InRange(view.position.x, -58.5f, -57f);
	}

	static void Swipe(TouchPhase phase, float x)
	{
		// Each call replaces the touch list with one touch at height 300 and steps a frame, so a
		// swipe is a Began, Moved, Ended run of calls.
		Input.touches = new[] { new Touch { phase = phase, position = new Vector2(x, 300f) } };
		Engine.Step();
	}

	[Fact]
	public void SwipesMoveTheMenuCameraWithinItsLimits()
	{
		Transform view = MenuCamera(100f);
		// A 92-pixel drag left (500 to 408) moves the camera from 100 to 94.9 during the move, and
		// release adds 10.05 more to reach 84.85. An 85-pixel drag moves it only 0.1, yet release
		// still adds 10.05, ending at 74.7.
		Swipe(TouchPhase.Began, 500f);
		Swipe(TouchPhase.Moved, 408f);
		Assert.Equal(94.9, view.position.x, 2);
		Swipe(TouchPhase.Ended, 408f);
		Assert.Equal(84.85, view.position.x, 2);
		Swipe(TouchPhase.Began, 500f);
		Swipe(TouchPhase.Moved, 415f);
		Assert.Equal(84.75, view.position.x, 2);
		Swipe(TouchPhase.Ended, 415f);
		Assert.Equal(74.7, view.position.x, 2);
		// At -61, already beyond the left drift limit, a full swipe leaves x unchanged.
		view.position = new Vector3(-61f, 0f, 0f);
		Swipe(TouchPhase.Began, 500f);
		Swipe(TouchPhase.Moved, 400f);
		Swipe(TouchPhase.Ended, 400f);
		Assert.Equal(-61f, view.position.x);
	}

	mySocialMedia SocialMedia()
	{
		var media = Make("SocialMedia").AddComponent<mySocialMedia>();
		media.GPG = Make("GPG", false);
		Engine.Step();
		return media;
	}

	[Fact]
	public void SignedInPlayerSeesPlayGamesAndUnlocksAchievements()
	{
		mySocialMedia media = SocialMedia();
		// Unlocking before authentication reports nothing. After a successful sign-in, the same
		// call reports achievement 2 with progress 1000.
		media.unlockAchivements(2);
		Assert.DoesNotContain("ReportProgress", Output);
		media.authenticateUser();
		Assert.True(media.GPG.activeSelf);
		media.unlockAchivements(2);
		Assert.Contains("ReportProgress ACHIEVEMENT_ID_2 1000", Output);
		media.GPG.SetActive(false);
		// Once an earlier sign-in has succeeded, a refused answer on a second authenticateUser
		// still leaves GPG shown.
		PlayGamesPlatform.signInAnswer = false;
		media.authenticateUser();
		Assert.True(media.GPG.activeSelf);
		media.showMyLeaderBoard();
		media.showMyAchivements();
		Assert.Contains("ShowLeaderboardUI", Output);
		Assert.Contains("ShowAchievementsUI", Output);
	}

	[Fact]
	public void FailedSignInKeepsPlayGamesHidden()
	{
		PlayGamesPlatform.signInAnswer = false;
		mySocialMedia media = SocialMedia();
		media.authenticateUser();
		Assert.False(media.GPG.activeSelf);
	}

	[Fact]
	public void ShareOpensTheFeedDialogWithEachFieldEscaped()
	{
		mySocialMedia media = SocialMedia();
		// Each field is URL-encoded into the link. Spaces become +, and colon, slash, ampersand
		// and question mark become %3A, %2F, %26 and %3F, with a fixed redirect_uri appended.
		media.appID = "42";
		media.imageURL = "http://example.com/a b";
		media.GameName = "Dino Hunt";
		media.scoreWithTitle = "Score: 3 & more";
		media.GameDescription = "Hunt?";
		media.GamePictureUrl = "http://example.com/p.png";
		media.shareTOFB();
		Assert.Contains("OpenURL http://www.facebook.com/dialog/feed?app_id=42&link=http%3A%2F%2Fexample.com%2Fa+b&name=Dino+Hunt"
			+ "&caption=Score%3A+3+%26+more&description=Hunt%3F&picture=http%3A%2F%2Fexample.com%2Fp.png"
			+ "&redirect_uri=https%3A%2F%2Fwww.facebook.com%2F", Output);
	}

	[Fact]
	public void AnalyticsLogsGamePlayedOnlyWithAnAwakeInstance()
	{
		// With no GoogleAnalytics object yet, the first instance logs nothing. Only after a GAv3
		// object carries GoogleAnalytics does a new instance log the GamePlayed screen.
		Make("Stats").AddComponent<MyGoogleAnalutics>();
		Engine.Step();
		Assert.DoesNotContain("LogScreen", Output);
		Make("GAv3").AddComponent<GoogleAnalytics>();
		Make("Stats").AddComponent<MyGoogleAnalutics>();
		Engine.Step();
		Assert.Contains("LogScreen GamePlayed", Output);
	}
}
