// The start: plays the engine's part (stubs/UnityEngine) for the tyrannosaur hunt. It builds the objects
// its scene would hold, runs a second, fires a head shot as the kit's bullet would, runs on, and prints
// what the game did.
using System;
using UnityEngine;

static class Program
{
	static GameObject Make(string name, bool active = true)
	{
		var obj = new GameObject(name);
		obj.SetActive(active);
		return obj;
	}

	static void Main()
	{
		// Engine.Reset empties the one scene, so only the objects made below are in it.
		Engine.Reset();
		// These names match the objects the tests' scene helper builds for every hunt.
		GameObject player = Make("Player2"), camera = Make("FPSCamera"), gun = Make("m24_gun"), handlerObj = Make("Level3Handler");
		player.AddComponent<AudioSource>();
		player.AddComponent<FPSInputController2>();
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		gun.AddComponent<Gun2>();
		handlerObj.AddComponent<AudioSource>();
		handlerObj.AddComponent<SoundPlayerScript>().deathSound = new AudioClip { name = "playerDeath" };
		handlerObj.AddComponent<ScoreScriptForTiranoSaurse>();
		var hunt = handlerObj.AddComponent<Level3BronoSaursHandlerScript>();
		hunt.fpsPlayerObj = camera;
		hunt.m24_gun = gun;
		hunt.gunView = Make("GunView");
		hunt.HudPanel = Make("HudPanel");
		hunt.btnNight = Make("btnNightVision", false);
		hunt.PauseGamePanel = Make("PausePanel", false);
		hunt.gameOverPanel = Make("GameOverPanel", false);
		hunt.HuntCompletePanel = Make("HuntCompletePanel", false);
		hunt.bloodSplaterGameOver = Make("BloodSplater", false);
		hunt.blackImage = Make("BlackImage", false);

		GameObject rex = Make("tyrannosaur");
		rex.tag = "DinoS";
		rex.transform.position = new Vector3(0f, 0f, 200f);
		rex.AddComponent<Animation>();
		rex.AddComponent<NavMeshAgent>();
		rex.AddComponent<EnemyLevel4>();
		rex.AddComponent<Status_level4>();
		var hitZones = rex.AddComponent<HIT_bodyLevel4>();
		// The capsule collider is the part the hit below reports as struck.
		var head = rex.AddComponent<CapsuleCollider>();

		// A second of running lets the scripts start before the shot.
		Engine.Run(1f);
		// Set before the hit, as the kit's bullet would set it on firing.
		Gun2.isFired = true;
		var bullet = Make("bullet").AddComponent<AS_Bullet>();
		bullet.Damage = 40;
		bullet.HitForce = 10f;
		hitZones.OnHit(new RaycastHit { collider = head, point = rex.transform.position }, bullet);
		// Enough game time for what the hit sets off to run before printing.
		Engine.Run(3.5f);

		// A destroyed object tests false, so "no" means the tyrannosaur was destroyed.
		Console.WriteLine("Tyrannosaur left: " + (rex ? "yes" : "no"));
		Console.WriteLine("Hunt complete panel shown: " + hunt.HuntCompletePanel.activeSelf);
		Console.WriteLine("HUD shown: " + hunt.HudPanel.activeSelf);
	}
}
