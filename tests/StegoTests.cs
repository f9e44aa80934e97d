/*
 * Builds stegosaurs with Dino and the shared StegoHandler, attaches the behaviour under test, and
 * advances game time with Engine.Run. It fires by setting Gun2.isFired and shoots through
 * SceneTest.Shoot. The kill count is the static StegoCreator.NoOfDinosKilled, which tests set
 * before acting. Results come from agent destination and speed, playing animations, panel
 * activity, PlayerPrefs and console Output.
 */
using UnityEngine;
using Xunit;

// The stegosaur hunt: spawning, roaming and charging, the bite, hits and the kill camera, score, danger bar, buttons.
public class StegoTests : SceneTest
{
	[Fact]
	public void CreatorSpawnsWhileFewerThanFiveAreKilledAndAtMostThreeExist()
	{
		// The test expects four DinoS-tagged objects found after 2 s.
		Make("dCreatorPos").transform.position = new Vector3(5f, 0f, 50f);
		GameObject prefab = Prefab("stego");
		prefab.tag = "DinoS";
		Make("Creator").AddComponent<StegoCreator>().dinoPrefab = prefab;
		Engine.Run(2f);
		Assert.Equal(4, GameObject.FindGameObjectsWithTag("DinoS").Length);
		// With the kill count at 5 and every stego destroyed, another second must spawn none.
		StegoCreator.NoOfDinosKilled = 5;
		foreach (GameObject stego in GameObject.FindGameObjectsWithTag("DinoS"))
			Object.Destroy(stego);
		Engine.Run(1f);
		Assert.Empty(GameObject.FindGameObjectsWithTag("DinoS"));
	}

	GameObject Stego()
	{
		StegoHandler();
		black.AddComponent<FailedPanelDisplayUsingBlackImage>();
		GameObject stego = Dino(new Vector3(0f, 0f, 300f));
		// The bite starts disabled, so only a charge may enable it.
		stego.AddComponent<AttackToPlayer_Stego>().enabled = false;
		return stego;
	}

	static GameObject Waypoint()
	{
		GameObject waypoint = Make("waypoint");
		waypoint.transform.position = new Vector3(100f, 0f, 300f);
		return waypoint;
	}

	[Fact]
	public void StegoRoamsThenChargesOnAShotAndBites()
	{
		GameObject stego = Stego();
		// Tagged steg1Pos, the waypoint at (100, 0, 300) is where the first stego roams until a
		// shot.
		Waypoint().tag = "steg1Pos";
		var roam = stego.AddComponent<StegoAttackingScript>();
		var bite = stego.GetComponent<AttackToPlayer_Stego>();
		var agent = stego.GetComponent<NavMeshAgent>();
		gun.GetComponent<Gun2>().Zooming = true;
		Engine.Run(2f);
		Assert.Equal(new Vector3(100f, 0f, 300f), agent.destination);
		Assert.False(bite.enabled);
		// A fired gun must turn the stego toward the camera at speed 20, running, with the bite on
		// and the roaming script off.
		Gun2.isFired = true;
		Engine.Step();
		Assert.Equal(camera.transform.position, agent.destination);
		Assert.Equal(20f, agent.speed);
		Assert.True(stego.animation.IsPlaying("run"));
		Assert.True(bite.enabled);
		Assert.False(roam.enabled);
		// After 15 s it has reached the player, and its position holds over the next second while
		// it bites. Blood and the black image show and the controls are off, but the failed panel
		// appears only once the black image gets GameOverPanelDisplay.
		Engine.Run(15f);
		Vector3 at = stego.transform.position;
		Engine.Run(1f);
		Assert.Equal(at, stego.transform.position);
		Assert.True(stego.animation.IsPlaying("bite"));
		Assert.True(blood.activeSelf && black.activeSelf);
		Assert.False(hud.activeSelf || gunView.activeSelf || gun.GetComponent<Gun2>().Zooming || player.GetComponent<FPSInputController2>().enabled);
		Assert.False(failed.activeSelf);
		black.SendMessage("GameOverPanelDisplay");
		Assert.True(failed.activeSelf);
	}

	[Fact]
	public void SecondStegoChargesAfterTenSecondsWithoutAShot()
	{
		GameObject stego = Stego();
		var roam = stego.AddComponent<Stego2AttackingScript>();
		roam.allpos = new[] { Waypoint() };
		// No shot is fired here. At 9.9 s it still roams to its waypoint, and by 10.1 s it charges
		// the camera.
		Engine.Run(9.9f);
		Assert.True(roam.enabled);
		Assert.Equal(new Vector3(100f, 0f, 300f), stego.GetComponent<NavMeshAgent>().destination);
		Engine.Run(0.2f);
		Assert.False(roam.enabled);
		Assert.True(stego.GetComponent<AttackToPlayer_Stego>().enabled);
		Assert.Equal(camera.transform.position, stego.GetComponent<NavMeshAgent>().destination);
	}

	GameObject ShotStego(out Hit_BodyStegosaursu hits, out BoxCollider body)
	{
		StegoHandler();
		// The kill count starts at 0 so a lethal shot here leaves the kill camera off.
		StegoCreator.NoOfDinosKilled = 0;
		GameObject stego = Dino(new Vector3(0f, 0f, 100f));
		stego.AddComponent<Status_Stego>();
		hits = stego.AddComponent<Hit_BodyStegosaursu>();
		hits.RootObject = stego;
		hits.myCam = Make("KillCam", false);
		body = stego.AddComponent<BoxCollider>();
		Engine.Step();
		return stego;
	}

	[Fact]
	public void BodyHitsHurtThenKillAndRemoveTheStego()
	{
		GameObject stego = ShotStego(out Hit_BodyStegosaursu hits, out BoxCollider body);
		var agent = stego.GetComponent<NavMeshAgent>();
		// 40 damage takes hp from 100 to 60 and plays hit, and 0.72 s later it runs at 25. 60 more
		// damage kills it with speed 0. It is still present at 2.9 s and gone by 3.1 s.
		Shoot(hits, body, 40);
		Assert.Equal(60, stego.GetComponent<Status_Stego>().hp);
		Assert.True(stego.animation.IsPlaying("hit"));
		Engine.Run(0.72f);
		Assert.True(stego.animation.IsPlaying("run"));
		Assert.Equal(25f, agent.speed);
		Shoot(hits, body, 60);
		Assert.True(stego.animation.IsPlaying("die"));
		Assert.Equal(0f, agent.speed);
		Engine.Run(2.9f);
		Assert.True(stego);
		Engine.Run(0.2f);
		Assert.False(stego);
		Assert.False(hits.myCam.activeSelf);
	}

	[Fact]
	public void EighthKillStartsTheKillCameraThatTheDeathUndoes()
	{
		ShotStego(out Hit_BodyStegosaursu hits, out BoxCollider body);
		// At 7 kills, a non-lethal shot changes neither the count nor the camera. The lethal shot
		// is the eighth kill and turns the kill camera on at time scale 0.3.
		StegoCreator.NoOfDinosKilled = 7;
		Shoot(hits, body, 40);
		Assert.False(hits.myCam.activeSelf);
		Assert.Equal(7, StegoCreator.NoOfDinosKilled);
		Shoot(hits, body, 60);
		AssertKillCameraUndone(hits.myCam, 0.3f);
	}

	[Fact]
	public void NoStegoLeftCompletesTheHuntOnce()
	{
		StegoHandler().gameObject.AddComponent<ScoreScriptOfStego>();
		GameObject stego = Dino(new Vector3(0f, 0f, 100f));
		// A second with a stego alive leaves the hunt open. Once it is destroyed, the next second
		// completes the hunt, saves StegoLevelClear as "True" and requests a single ad.
		Engine.Run(1f);
		Assert.False(complete.activeSelf);
		Object.Destroy(stego);
		Engine.Run(1f);
		Assert.True(complete.activeSelf);
		Assert.False(hud.activeSelf || gunView.activeSelf);
		Assert.Equal("True", PlayerPrefs.GetString("StegoLevelClear", ""));
		Assert.Equal(1, Count("Interstitial ad requested"));
	}

	[Fact]
	public void DangerBarGrowsFasterWhileFiredAndTurnsRedPast288()
	{
		GameObject bar = Make("DangerBar");
		// Scale y starts at 0. One frame without a shot brings it to 0.5 and one fired frame to
		// 11. Another 0.6 s passes 288, swapping the green circles for red.
		bar.transform.localScale = new Vector3(1f, 0f, 1f);
		var danger = bar.AddComponent<DangerBarScriptStego>();
		danger.redCircle = Make("red", false);
		danger.redCircleBackground = Make("redBackground", false);
		danger.greenCircle = Make("green");
		danger.greenCircleBackground = Make("greenBackground");
		Engine.Step();
		Assert.Equal(0.5f, bar.transform.localScale.y);
		Gun2.isFired = true;
		Engine.Step();
		Assert.Equal(11f, bar.transform.localScale.y);
		Assert.False(danger.redCircle.activeSelf);
		Engine.Run(0.6f);
		Assert.True(danger.redCircle.activeSelf && danger.redCircleBackground.activeSelf);
		Assert.False(danger.greenCircle.activeSelf || danger.greenCircleBackground.activeSelf);
	}

	[Fact]
	public void StegoHuntPauseResumeAndQuit()
	{
		StegoHandler();
		Buttons<ClickListnerss>("btnPause", "btnResumePause", "btnQuitPause");
		PauseResumeAndQuit();
	}
}
