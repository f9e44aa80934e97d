/*
 * Tests the tyrannosaur hunt against the shared Level3BronoSaursHandlerScript. Both attacker
 * behaviours go through the same two helpers: one checks the ten-second idle and the start of the
 * run, the other checks the bite on arrival. The last test shoots a tyrannosaur through
 * SceneTest.Shoot and waits for its removal to complete the hunt.
 */
using UnityEngine;
using Xunit;

// The tyrannosaur hunt: the two attackers and their bite, hit zones, score.
public class TyrannoTests : SceneTest
{
	// Idles 10 s with its agent still, then runs: returns it running.
	GameObject ChargingAfterTenSeconds<T>() where T : Component, new()
	{
		Level3Handler();
		// The player stands at z 10 and the rex at z 400, so the charge covers about 390 units.
		player.transform.position = new Vector3(0f, 0f, 10f);
		gun.GetComponent<Gun2>().Zooming = true;
		GameObject rex = Dino(new Vector3(0f, 0f, 400f));
		rex.AddComponent<T>();
		Engine.Run(9.9f);
		Assert.True(rex.animation.IsPlaying("idle"));
		// z stays at 400 through 9.9 s, showing the agent has not moved during the idle.
		Assert.Equal(400f, rex.transform.position.z);
		Engine.Run(0.2f);
		Assert.True(rex.animation.IsPlaying("run"));
		return rex;
	}

	// Within 18 units: stops and bites, the death sound once, blood, black image, HUD off, gun hidden, one ad.
	void AssertBites(GameObject rex)
	{
		// Nine more seconds bring it to the player, then its position holds for 0.5 s. The death
		// sound and the ad must each appear once, not once per frame.
		Engine.Run(9f);
		Vector3 at = rex.transform.position;
		Engine.Run(0.5f);
		Assert.Equal(at, rex.transform.position);
		Assert.True(rex.animation.IsPlaying("bite"));
		Assert.Equal(1, Count("PlayOneShot playerDeath"));
		Assert.True(blood.activeSelf && black.activeSelf);
		Assert.False(hud.activeSelf || gunView.activeSelf || gun.GetComponent<Gun2>().Zooming || player.GetComponent<FPSInputController2>().enabled);
		Assert.Equal(1, Count("Interstitial ad requested"));
	}

	[Fact]
	public void TyrannosaurIdlesTenSecondsThenRunsAtWhereThePlayerStoodAndBites()
	{
		GameObject rex = ChargingAfterTenSeconds<EnemyLevel4>();
		// EnemyLevel4 targets the player's position, while IdleAttackLevel4 below targets the
		// camera at speed 46.
		Assert.Equal(player.transform.position, rex.GetComponent<NavMeshAgent>().destination);
		AssertBites(rex);
	}

	[Fact]
	public void IdleAttackerRunsAtTheCameraAfterTenSecondsAndBites()
	{
		GameObject rex = ChargingAfterTenSeconds<IdleAttackLevel4>();
		Assert.Equal(camera.transform.position, rex.GetComponent<NavMeshAgent>().destination);
		Assert.Equal(46f, rex.GetComponent<NavMeshAgent>().speed);
		AssertBites(rex);
	}

	[Fact]
	public void HeadShotKillsAndNoneLeftCompletesTheHunt()
	{
		Level3Handler().gameObject.AddComponent<ScoreScriptForTiranoSaurse>();
		GameObject rex = Dino(new Vector3(0f, 0f, 400f));
		var status = rex.AddComponent<Status_level4>();
		var hits = rex.AddComponent<HIT_bodyLevel4>();
		var body = rex.AddComponent<BoxCollider>();
		var agent = rex.GetComponent<NavMeshAgent>();
		Engine.Step();
		Shoot(hits, body, 40);
		Assert.Equal(60, status.hp);
		Assert.True(rex.animation.IsPlaying("hit"));
		// A hit on a CapsuleCollider kills even at 10 damage with hp at 60. Speed, acceleration
		// and angular speed then sum to 0.
		Shoot(hits, rex.AddComponent<CapsuleCollider>(), 10);
		Assert.True(rex.animation.IsPlaying("die"));
		Assert.Equal(0f, agent.speed + agent.acceleration + agent.angularSpeed);
		// A shot after death leaves hp at 0. The body remains past 2.9 s and is gone by 3.6 s,
		// when the complete panel shows, and two more seconds still give only one ad.
		Shoot(hits, body, 40);
		Assert.Equal(0, status.hp);
		Engine.Run(2.9f);
		Assert.True(rex);
		Assert.False(complete.activeSelf);
		Engine.Run(0.7f);
		Assert.False(rex);
		Assert.True(complete.activeSelf);
		Assert.False(hud.activeSelf);
		Engine.Run(2f);
		Assert.Equal(1, Count("Interstitial ad requested"));
	}
}
