/*
 * Drives one creature that waits idle, then after ten seconds runs toward the player object and
 * ends the game when it comes within 18 units. Start caches the HUD, gun view, gun, blood and
 * black-screen objects from the level handler, so the handler must exist when Start runs. Update
 * measures distance only after ActivateEnemies has set the active flag. The game-over step stops
 * the navigation agent, plays the bite, shows the overlays, hides the gun and requests an
 * interstitial ad.
 */
using UnityEngine;

public class EnemyLevel4 : MonoBehaviour {
	
	GameObject objGameHandler,gameOverPanel,hudPanel,gunVieww,m24gun,bloodSplater,blackImage;
    GameObject playerPos;
	private bool  isEnemiesActivate,isGameOverSoundPlayed;
	private SoundPlayerScript spObj;
	
	/// <summary>
	/// Holds the creature still from the moment it loads: the agent is stopped and its speed zeroed
	/// until activation resumes it.
	/// </summary>
	void Awake(){
		animation.Play("idle");
		GetComponent<NavMeshAgent> ().Stop (true);
		transform.GetComponent<NavMeshAgent> ().speed = 0;

	}
	void Start () {
		isGameOverSoundPlayed = false;
		isEnemiesActivate=false;
		playerPos = GameObject.Find ("Player2");
		// Scheduled before the handler lookups below, but it fires ten seconds later, after Start
		// has finished, so the cached fields are ready by then.
		Invoke ("ActivateEnemies", 10);
		objGameHandler=GameObject.Find("Level3Handler");
		hudPanel = objGameHandler.GetComponent<Level3BronoSaursHandlerScript>().HudPanel;
		gameOverPanel = objGameHandler.GetComponent<Level3BronoSaursHandlerScript>().gameOverPanel;
		gunVieww = objGameHandler.GetComponent<Level3BronoSaursHandlerScript>().gunView;
		m24gun = objGameHandler.GetComponent<Level3BronoSaursHandlerScript>().m24_gun;
		bloodSplater = objGameHandler.GetComponent<Level3BronoSaursHandlerScript>().bloodSplaterGameOver;
		blackImage = objGameHandler.GetComponent<Level3BronoSaursHandlerScript>().blackImage;
		spObj=objGameHandler.GetComponent<SoundPlayerScript>();
	}

	void Update () {
		if (isEnemiesActivate) {

						float dist = Vector3.Distance (playerPos.transform.position, transform.position);
						// Within 18 units the creature bites and the game ends. The block runs once:
						// it turns the activation off, so the panels and the ad are not repeated.
						if (dist <= 18f) {
								StopingNevMash ();
								animation.Play ("bite");
								if (isGameOverSoundPlayed == false) {
										isGameOverSoundPlayed = true;
										spObj.DeathSoundOfPlayer ();
								}
								bloodSplater.SetActive (true);
								blackImage.SetActive (true);
								hudPanel.SetActive (false);
								HideGun ();
								ShowInterSertialAdds ();
								isEnemiesActivate = false;
						}
				}
	}
	/// <summary>
	/// Zeroes speed, acceleration and turn rate before stopping, so nothing left on the agent
	/// carries the creature further while the bite plays.
	/// </summary>
	private void StopingNevMash(){
		transform.GetComponent<NavMeshAgent> ().speed = 0;
		transform.GetComponent<NavMeshAgent> ().acceleration = 0;
		transform.GetComponent<NavMeshAgent> ().angularSpeed = 0;
		transform.GetComponent<NavMeshAgent> ().Stop (true);
	}

	/// <summary>
	/// Sets the destination once, to where the player stands at this moment; Update does not
	/// refresh it. Cancelling the invoke keeps the pending ten-second call from running again if
	/// this method was called directly first.
	/// </summary>
	public void ActivateEnemies(){
		isEnemiesActivate = true;
		animation.Play("run");
		transform.LookAt(Camera.main.transform.position);
		GetComponent<NavMeshAgent> ().destination = playerPos.transform.position;
		GetComponent<NavMeshAgent> ().Resume ();
		transform.GetComponent<NavMeshAgent> ().speed = 60f;
		CancelInvoke ("ActivateEnemies");

	}

	private void HideGun(){
		GameObject.Find ("Player2").GetComponent<FPSInputController2> ().enabled = false;
		gunVieww.SetActive (false);
		m24gun.GetComponent<Gun2> ().Zooming = false;
		
	
	}

	private void ShowInterSertialAdds(){
		new AdmobVNTIS_Interstitial ().showInterstitial ();
	}
}
