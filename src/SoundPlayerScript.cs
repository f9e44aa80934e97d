using UnityEngine;

/// <summary>
/// Sits on the level handler; the attackers call DeathSoundOfPlayer once when the player is bitten.
/// </summary>
public class SoundPlayerScript : MonoBehaviour {

	public AudioClip deathSound;

	public void DeathSoundOfPlayer(){
		audio.PlayOneShot(deathSound);
	}
}
