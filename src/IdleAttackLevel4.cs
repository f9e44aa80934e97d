/*
 * Drives a creature that stands idle for ten seconds, then runs at the main camera and ends the
 * game when it is within 18 units of it. Start caches the game-over objects and the sound player
 * from the level handler. Update does nothing until AttackOnPLayer sets the attack flag. The
 * ending stops the agent, plays the bite, shows the blood and black overlays, hides the gun and
 * requests an interstitial ad.
 */
using UnityEngine;

public class IdleAttackLevel4 : MonoBehaviour {

	GameObject objGameHandler,gameOverPanel,hudPanel,gunVieww,m24gun,bloodSplater,blackImage;
	private bool isAttack, isGameOverSoundPlayed;
	private SoundPlayerScript spObj;

	void Awake(){
		animation.Play("idle");
	}
	void Start () {
		isGameOverSoundPlayed = false;
		isAttack = false;
		Invoke ("AttackOnPLayer", 10f);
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
		if (isAttack) {

			// Distance is measured to the camera, not to a player object, so it matches the point
			// the agent was sent to.
			float dist = Vector3.Distance(Camera.main.transform.position,transform.position);
			// Within 18 units the game ends. The block runs once: it turns the attack off, so the
			// panels, gun hiding and ad call are not repeated.
			if(dist <= 18f){
				StopingNevMash();
				animation.Play("bite"); 
				if(isGameOverSoundPlayed == false)
					{
						isGameOverSoundPlayed = true;
						spObj.DeathSoundOfPlayer();
					}
					bloodSplater.SetActive(true);
					blackImage.SetActive(true);
					hudPanel.SetActive (false);
					HideGun();
					ShowInterSertialAdds();		
					isAttack = false;
				}
		}
	}
	private void StopingNevMash()
	{
		transform.GetComponent<NavMeshAgent> ().speed = 0;
		transform.GetComponent<NavMeshAgent> ().acceleration = 0;
		transform.GetComponent<NavMeshAgent> ().angularSpeed = 0;
		transform.GetComponent<NavMeshAgent> ().Stop (true);
	}
	
	/// <summary>
	/// The camera position is read only here, so the creature heads for where the player stood at
	/// the ten-second mark. The agent is not explicitly resumed; only its destination and a speed
	/// of 46 are set.
	/// </summary>
	public void AttackOnPLayer(){
		isAttack = true;
		animation.Play("run");
		transform.LookAt(Camera.main.transform.position);
		GetComponent<NavMeshAgent> ().destination = Camera.main.transform.position;

		transform.GetComponent<NavMeshAgent> ().speed = 46f;
		
	}

	private void HideGun()
	{
		GameObject.Find ("Player2").GetComponent<FPSInputController2> ().enabled = false;
		gunVieww.SetActive (false);
		m24gun.GetComponent<Gun2> ().Zooming = false;
		
		
	}
	
	private void ShowInterSertialAdds()
	{
		new AdmobVNTIS_Interstitial ().showInterstitial ();
	}
}
