// Test helper: a fresh stand-in engine per test, the console captured, and the objects that the hunts'
// scenes hold in common (Player2, the main camera, the gun, the panels), built as a scene would hold them.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base for every test class. xUnit creates one instance per test, so the constructor builds a
/// fresh scene each time and Dispose restores the console. Parallel runs are disabled because
/// Console.SetOut and Engine.Reset act on process-wide state.
/// </summary>
public abstract class SceneTest : IDisposable
{
	/// <summary>
	/// The writer in place before the test, put back by Dispose so later tests do not write into
	/// this test's capture.
	/// </summary>
	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter();
	protected readonly GameObject player, camera, gun, gunView, hud, pause, failed, complete, blood, black, nightButton;

	protected SceneTest()
	{
		// Reset comes first so that every object made below belongs to the new scene.
		Engine.Reset();
		Console.SetOut(output);
		player = Make("Player2");
		player.AddComponent<AudioSource>();
		player.AddComponent<FPSInputController2>();
		camera = Make("FPSCamera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		// Night vision starts disabled so a test can see a click turn it on.
		camera.AddComponent<UltraRedRayCamera>().enabled = false;
		gun = Make("m24_gun");
		gun.AddComponent<Gun2>();
		gunView = Make("GunView");
		hud = Make("HudPanel");
		// The pause, failed and complete panels, blood, black image and night button start
		// inactive. The HUD and gun view start active, as at the start of play.
		pause = Make("PausePanel", false);
		failed = Make("FailedPanel", false);
		complete = Make("HuntCompletePanel", false);
		blood = Make("BloodSplater", false);
		black = Make("BlackImage", false);
		nightButton = Make("btnNight", false);
	}

	public void Dispose() { Console.SetOut(console); }

	protected string Output { get { return output.ToString(); } }

	/// <summary>
	/// Counts non-overlapping occurrences. Output holding LoadLevel 4 twice splits into three
	/// parts, giving 2, and empty output gives one part and so 0.
	/// </summary>
	protected int Count(string text) { return Output.Split(text).Length - 1; }

	protected static GameObject Make(string name, bool active = true)
	{
		var obj = new GameObject(name);
		obj.SetActive(active);
		return obj;
	}

	protected static GameObject Dino(Vector3 position)
	{
		GameObject dino = Make("dino");
		// DinoS is the tag the tests search for. Each dinosaur also carries the Animation and
		// NavMeshAgent that the assertions read.
		dino.tag = "DinoS";
		dino.transform.position = position;
		dino.AddComponent<Animation>();
		dino.AddComponent<NavMeshAgent>();
		return dino;
	}

	// A prefab: kept out of the live scene under an inactive holder, as a scene keeps prefabs out.
	protected static GameObject Prefab(string name)
	{
		GameObject prefab = Make(name);
		// Each prefab gets its own inactive holder, so it is inactive in the hierarchy and
		// GameObject.Find can only see its clones.
		prefab.transform.parent = Make("Prefabs", false).transform;
		return prefab;
	}

	protected static void Buttons<T>(params string[] names) where T : Component, new()
	{
		foreach (string name in names)
			Make(name).AddComponent<T>();
		// One step after adding every listener lets them start before the first click.
		Engine.Step();
	}

	/// <summary>
	/// Find only sees active objects, so a button must be active to be clicked. The click arrives
	/// as the OnClick message.
	/// </summary>
	protected static void Click(string button) { GameObject.Find(button).SendMessage("OnClick"); }

	protected static void Shoot(AS_BulletHiter2 target, Collider collider, int damage)
	{
		var bullet = Make("bullet").AddComponent<AS_Bullet>();
		bullet.Damage = damage;
		// The hit point is the target's own position, so the chosen collider alone decides which
		// zone is hit. The bullet carries the damage.
		target.OnHit(new RaycastHit { collider = collider, point = target.transform.position }, bullet);
	}

	/// <summary>
	/// The SoundPlayerScript's death clip is named playerDeath, which the tyrannosaur tests count
	/// in Output.
	/// </summary>
	protected Level3BronoSaursHandlerScript Level3Handler()
	{
		GameObject obj = Make("Level3Handler");
		obj.AddComponent<AudioSource>();
		obj.AddComponent<SoundPlayerScript>().deathSound = new AudioClip { name = "playerDeath" };
		var handler = obj.AddComponent<Level3BronoSaursHandlerScript>();
		handler.fpsPlayerObj = camera;
		handler.HudPanel = hud;
		handler.PauseGamePanel = pause;
		handler.gameOverPanel = failed;
		handler.HuntCompletePanel = complete;
		handler.bloodSplaterGameOver = blood;
		handler.blackImage = black;
		handler.m24_gun = gun;
		handler.gunView = gunView;
		handler.btnNight = nightButton;
		return handler;
	}

	protected StegoHandler StegoHandler()
	{
		var handler = Make("LevelHandler").AddComponent<StegoHandler>();
		handler.fpsMainCam = camera;
		handler.HudPanel = hud;
		handler.pausePanel = pause;
		handler.FailedPanel = failed;
		handler.HuntCompletePanel = complete;
		handler.GunView = gunView;
		handler.m24_gun = gun;
		handler.redSplater = blood;
		handler.blackImage = black;
		return handler;
	}

	// A kill camera on at that time scale with the player's camera off, undone by the death 2 s of game time later.
	protected void AssertKillCameraUndone(GameObject killCam, float timeScale)
	{
		Assert.True(killCam.activeSelf);
		Assert.Equal(timeScale, Time.timeScale);
		Assert.False(camera.activeSelf);
		// Run takes unscaled time. At scale 0.3, 1.95/0.3 is 6.5 s, giving 1.95 s of game time,
		// still before the death. The extra 0.1/0.3 brings game time to 2.05 s, past it.
		Engine.Run(1.95f / timeScale);
		Assert.False(camera.activeSelf);
		Engine.Run(0.1f / timeScale);
		Assert.True(camera.activeSelf);
		Assert.Equal(1f, Time.timeScale);
	}

	// Pause while zoomed, resume, then pause and quit, as every hunt's pause buttons do.
	protected void PauseResumeAndQuit()
	{
		Gun2 scope = gun.GetComponent<Gun2>();
		var input = player.GetComponent<FPSInputController2>();
		// Zooming is set before pausing so the test can see pause clear it and resume restore it.
		scope.Zooming = true;
		Click("btnPause");
		Assert.False(hud.activeSelf);
		Assert.True(pause.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(0f, AudioListener.volume);
		Assert.False(gunView.activeSelf);
		Assert.False(scope.Zooming);
		Assert.False(input.enabled);
		Click("btnResumePause");
		Assert.True(hud.activeSelf);
		Assert.False(pause.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(1f, AudioListener.volume);
		Assert.True(gunView.activeSelf);
		Assert.True(scope.Zooming);
		Assert.True(input.enabled);
		// Quitting from a paused state must still put time scale and volume back to 1 while
		// loading level 1.
		Click("btnPause");
		Click("btnQuitPause");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(1f, AudioListener.volume);
		Assert.Equal(1, Application.loadedLevel);
	}
}
