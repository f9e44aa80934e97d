/*
 * Builds each hunt's handler around the shared camera, panels and gun from SceneTest, then adds
 * button listener components. It drives them with clicks, SendMessage calls and Engine steps. The
 * tests then read back object activity, time scale, audio volume, the loaded level, PlayerPrefs
 * values and console Output.
 */
using UnityEngine;
using Xunit;

// The first hunt's handler and buttons, the Parasaurolophus hunt's buttons, night mode, heartbeat and lung shots.
public class FirstHuntTests : SceneTest
{
	/// <summary>
	/// Wires a gameHandlerScript to the shared camera, panels and gun. The night vision button is a
	/// parameter because one test gives it a LevelOneButtonClickLis, while the others pass the
	/// inactive nightButton.
	/// </summary>
	gameHandlerScript GameHandler(GameObject nightVisionButton)
	{
		var handler = Make("gameHandlerObj").AddComponent<gameHandlerScript>();
		handler.fpsPlayerObj = camera;
		handler.HudPanel = hud;
		handler.PauseGamePanel = pause;
		handler.gameOverPanel = failed;
		handler.HuntCompletePanel = complete;
		handler.m24_gun = gun;
		handler.gunView = gunView;
		handler.btnNightVision = nightVisionButton;
		return handler;
	}

	[Fact]
	public void NightVisionButtonShowsOnlyWhileZoomedAndTogglesNightVision()
	{
		GameObject button = Make("btnNightVision");
		button.AddComponent<LevelOneButtonClickLis>();
		GameHandler(button);
		// The first step, with Zooming still false, must leave the button hidden. Only a step
		// after zooming shows it.
		Engine.Step();
		Assert.False(button.activeSelf);
		gun.GetComponent<Gun2>().Zooming = true;
		Engine.Step();
		Assert.True(button.activeSelf);
		var nightVision = camera.GetComponent<UltraRedRayCamera>();
		// SceneTest starts UltraRedRayCamera disabled, so the first click must turn it on and the
		// second turn it off again.
		Click("btnNightVision");
		Assert.True(nightVision.enabled);
		Click("btnNightVision");
		Assert.False(nightVision.enabled);
	}

	[Fact]
	public void FirstHuntPauseResumeAndQuit()
	{
		GameHandler(nightButton);
		Buttons<LevelOneButtonClickLis>("btnPause", "btnResumePause", "btnQuitPause");
		PauseResumeAndQuit();
	}

	[Fact]
	public void FirstHuntEndScreenButtons()
	{
		GameHandler(nightButton);
		Buttons<LevelOneButtonClickLis>("btnHome", "btnReplayPause", "btnRetry", "btnNext", "btnMore");
		// Loading level 4 first makes it the current level. Retry then writing a second LoadLevel
		// 4 shows that it reloads the level it is on.
		Application.LoadLevel(4);
		Click("btnRetry");
		Assert.Equal(2, Count("LoadLevel 4"));
		// Time scale and volume are zeroed as a pause leaves them, so replay must restore both to
		// 1 as it reloads.
		Time.timeScale = 0f;
		AudioListener.volume = 0f;
		Click("btnReplayPause");
		Assert.Equal(3, Count("LoadLevel 4"));
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(1f, AudioListener.volume);
		// Volume is zeroed again to show that Home also restores it while loading level 1.
		AudioListener.volume = 0f;
		Click("btnHome");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(1f, AudioListener.volume);
		// Next saves the next hunt's name and also loads level 2.
		Click("btnNext");
		Assert.Equal("Carnotosaurs", PlayerPrefs.GetString("DinoName", ""));
		Assert.Equal(2, Application.loadedLevel);
		Click("btnMore");
		Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=Example+Studio", Output);
	}

	[Fact]
	public void ParasaurolophusPauseKeepsTheZoomAndNextSetsTiranosaurs()
	{
		// This handler has its own field names but takes the same shared objects, so the common
		// pause sequence applies unchanged.
		var handler = Make("LevelHandler").AddComponent<LevelHandlerParasaourus>();
		handler.HudPanel = hud;
		handler.pausePanel = pause;
		handler.gameOverPanel = failed;
		handler.huntCompletePanel = complete;
		handler.GunView = gunView;
		handler.m24_gun = gun;
		Buttons<ButtonClickListnerParasaourus>("btnPause", "btnResumePause", "btnQuitPause", "btnNext");
		PauseResumeAndQuit();
		Click("btnNext");
		Assert.Equal("Tiranosaurs", PlayerPrefs.GetString("DinoName", ""));
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void NightModeCheckboxSwapsEveryDinosaursMaterial()
	{
		GameObject handler = Make("LevelHandler");
		handler.AddComponent<LevelHandlerHeartBeat>();
		Material normal = new Material { name = "normal" }, transparent = new Material { name = "transparent" };
		var dinos = new[] { Dino(new Vector3(0f, 0f, 100f)), Dino(new Vector3(50f, 0f, 100f)) };
		foreach (GameObject dino in dinos)
		{
			dino.AddComponent<Renderer>().material = normal;
			var swap = dino.AddComponent<TransParentMaterialScript>();
			// The swap components start disabled, so any material change comes from the handler's
			// response to NightModeCheckerMethod.
			swap.enabled = false;
			swap.normalMaterial = normal;
			swap.transMaterial = transparent;
		}
		// One step lets the handler start before the message is sent.
		Engine.Step();
		// true must put the transparent material on both dinosaurs, and false must put the normal
		// one back.
		handler.SendMessage("NightModeCheckerMethod", true);
		Assert.All(dinos, dino => Assert.Same(transparent, dino.renderer.material));
		handler.SendMessage("NightModeCheckerMethod", false);
		Assert.All(dinos, dino => Assert.Same(normal, dino.renderer.material));
	}

	[Fact]
	public void HeartbeatPlaysAtThreeTimesSpeed()
	{
		GameObject heart = Make("Heart");
		heart.AddComponent<Animation>();
		heart.AddComponent<HeartBeatScript>();
		Engine.Step();
		Assert.Equal(3f, heart.animation["anim_heartBeat"].speed);
	}

	[Fact]
	public void LungShotShowsItsLabelAndTakesHitPointsWhereOtherHitsDoNot()
	{
		GameObject dino = Dino(new Vector3(0f, 0f, 100f));
		var status = dino.AddComponent<Status_lungsShot>();
		var hits = dino.AddComponent<Hit_Lungs>();
		hits.lungShotLab = Make("lungShotLabel", false);
		hits.lungShotLab.AddComponent<LabelVisibilityGone>().labelMy = hits.lungShotLab;
		var lungs = Make("lungs").AddComponent<BoxCollider>();
		lungs.tag = "Lungs";
		Engine.Step();
		// A hit on an untagged collider leaves hp at 100 and the label hidden. Only the collider
		// tagged Lungs costs the 40 damage, taking hp from 100 to 60.
		Shoot(hits, Make("leg").AddComponent<BoxCollider>(), 40);
		Assert.Equal(100, status.hp);
		Assert.False(hits.lungShotLab.activeSelf);
		Shoot(hits, lungs, 40);
		Assert.Equal(60, status.hp);
		Assert.True(dino.animation.IsPlaying("hit"));
		Assert.True(hits.lungShotLab.activeSelf);
		// The label's own LabelVisibilityGone, pointed at the label itself, hides it on this
		// message.
		hits.lungShotLab.SendMessage("LabelVisibilityOff");
		Assert.False(hits.lungShotLab.activeSelf);
	}
}
