using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The brontosaur hunt: timer, neck and body shots, the kill camera, score, the menu brontosaurs, buttons.
public class BrontoTests : SceneTest
{
	ScoreScriptForBronosaaurse Score()
	{
		var score = Level3Handler().gameObject.AddComponent<ScoreScriptForBronosaaurse>();
		score.c = Make("TimerLabel").AddComponent<UILabel>();
		return score;
	}

	static GameObject Bronto(float x, out Hit_bodyLevel3 hits)
	{
		GameObject bronto = Dino(new Vector3(x, 0f, 300f));
		bronto.AddComponent<Status_Level3>();
		hits = bronto.AddComponent<Hit_bodyLevel3>();
		hits.myCam = Make("KillCam", false);
		return bronto;
	}

	[Fact]
	public void TimerCountsDownFromSixtyToGameOver()
	{
		ScoreScriptForBronosaaurse score = Score();
		GameObject bronto = Bronto(0f, out _);
		// One step starts the scripts, so the timer label already reads 60.
		Engine.Step();
		Assert.Equal("60", score.c.text);
		Engine.Run(30f);
		Assert.Equal("30", score.c.text);
		Assert.False(failed.activeSelf);
		// 30 + 31 = 61 s, past the 60 s limit.
		Engine.Run(31f);
		Assert.True(failed.activeSelf);
		Assert.False(hud.activeSelf || gunView.activeSelf);
		Object.Destroy(bronto);
		Engine.Run(1f);
		// Exactly one interstitial request, though game over lasts many frames.
		Assert.Equal(1, Count("Interstitial ad requested"));
	}

	[Fact]
	public void ThreeNeckShotsKillWithTheKillCameraAndClearTheHunt()
	{
		Score();
		var hits = new Hit_bodyLevel3[3];
		for (int i = 0; i < 3; i++)
			Bronto(i * 50f, out hits[i]);
		Engine.Step();
		// A 10-damage neck shot kills outright, through the kill camera at half speed.
		Shoot(hits[0], hits[0].gameObject.AddComponent<CapsuleCollider>(), 10);
		Assert.True(hits[0].animation.IsPlaying("die"));
		AssertKillCameraUndone(hits[0].myCam, 0.5f);
		Shoot(hits[1], hits[1].gameObject.AddComponent<CapsuleCollider>(), 10);
		Shoot(hits[2], hits[2].gameObject.AddComponent<CapsuleCollider>(), 10);
		Engine.Run(8f);
		Assert.Empty(GameObject.FindGameObjectsWithTag("DinoS"));
		Assert.True(complete.activeSelf);
		Assert.False(failed.activeSelf);
		Assert.Equal("True", PlayerPrefs.GetString("LevelThreeClear", ""));
		// A full timer's length after the hunt is cleared must not bring game over.
		Engine.Run(60f);
		Assert.False(failed.activeSelf);
		Assert.Equal(1, Count("Interstitial ad requested"));
	}

	[Fact]
	public void BodyShotsOnlyTakeHitPointsAndTooFewNeckShotsEndInGameOver()
	{
		Score();
		GameObject bronto = Bronto(0f, out Hit_bodyLevel3 hits);
		var body = bronto.AddComponent<BoxCollider>();
		Engine.Step();
		Shoot(hits, body, 40);
		// 100 - 40 = 60: a body shot takes hit points and nothing more.
		Assert.Equal(60, bronto.GetComponent<Status_Level3>().hp);
		Assert.True(bronto.animation.IsPlaying("hit"));
		Assert.False(hits.myCam.activeSelf);
		// No kill camera, so the time scale stays at 1.
		Assert.Equal(1f, Time.timeScale);
		// These 60 points bring hit points to 0, killing it without a neck shot.
		Shoot(hits, body, 60);
		Engine.Run(4f);
		Assert.False(bronto);
		Assert.True(failed.activeSelf);
		Assert.False(complete.activeSelf);
		Assert.Equal("", PlayerPrefs.GetString("LevelThreeClear", ""));
	}

	static GameObject MenuBrontosaur(out Animation model)
	{
		GameObject bronto = Make("bronto");
		GameObject child = Make("brontosaurus");
		child.transform.parent = bronto.transform;
		// The animation sits on a child named brontosaurus, not on the root.
		model = child.AddComponent<Animation>();
		return bronto;
	}

	[Fact]
	public void ShotWakesTheBrontosaurWhichWalksItsWaypointsInOrder()
	{
		GameObject bronto = MenuBrontosaur(out Animation model);
		var agent = bronto.AddComponent<NavMeshAgent>();
		agent.speed = 10f;
		var path = bronto.AddComponent<PathFinderForMenuScene>();
		path.enabled = false;
		path.allpos = new[] { Make("p0"), Make("p1"), Make("p2") };
		path.allpos[0].transform.position = new Vector3(0f, 0f, 20f);
		path.allpos[1].transform.position = new Vector3(20f, 0f, 20f);
		path.allpos[2].transform.position = new Vector3(20f, 0f, 0f);
		var activator = bronto.AddComponent<Bronto3Activator>();
		Engine.Run(1f);
		Assert.False(path.enabled);
		Gun2.isFired = true;
		// A couple of frames after the shot.
		Engine.Run(0.04f);
		Assert.True(path.enabled);
		Assert.False(activator.enabled);
		Assert.True(model.IsPlaying("walk"));
		Assert.Equal(3f, model["walk"].speed);
		var seen = new List<GameObject>();
		// Records each new destination; the 2000-frame cap ends the loop if the walk stalls.
		for (int frame = 0; frame < 2000 && seen.Count < 5; frame++, Engine.Step())
			if (seen.Count == 0 || !agent.destination.Equals(seen[seen.Count - 1].transform.position))
				seen.Add(System.Array.Find(path.allpos, p => p.transform.position.Equals(agent.destination)));
		// After the last waypoint the walk wraps back to the first.
		Assert.Equal(new[] { path.allpos[0], path.allpos[1], path.allpos[2], path.allpos[0], path.allpos[1] }, seen);
	}

	[Fact]
	public void BrontosaurWalksAtDoubleSpeed()
	{
		MenuBrontosaur(out Animation model).AddComponent<BronoAnimationChangeScript>();
		Engine.Step();
		Assert.True(model.IsPlaying("walk"));
		Assert.Equal(2f, model["walk"].speed);
		Assert.Equal(2f, model["bite_or_attack_slower"].speed);
	}

	[Fact]
	public void MovingBrontosaurHeadsForTheCamera()
	{
		GameObject bronto = Dino(new Vector3(0f, 0f, 100f));
		bronto.AddComponent<MovingBrontosaurusEnemy>();
		Engine.Run(1f);
		Assert.Equal(camera.transform.position, bronto.GetComponent<NavMeshAgent>().destination);
		// It starts 100 from the camera at the origin and closes 3 to 4 units in the second.
		Assert.InRange(bronto.transform.position.z, 96f, 97f);
	}

	[Fact]
	public void BrontoHuntPauseResumeQuitAndNightVision()
	{
		Level3Handler();
		Buttons<BronoButtonClicksListner>("btnPause", "btnResumePause", "btnQuitPause", "btnNightVision");
		PauseResumeAndQuit();
		Click("btnNightVision");
		Assert.True(camera.GetComponent<UltraRedRayCamera>().enabled);
	}
}
