/*
 * Watches for the end of a hunt with no timer: every half second it counts objects tagged DinoS.
 * Once none are left, it shows the hunt-complete panel, hides the HUD and the gun, and requests an
 * interstitial ad. There is no failing path here.
 */
using UnityEngine;

public class ScoreScriptForTiranoSaurse : MonoBehaviour {

	GameObject objFinderGameHandler,HudPanel,huntCompletePanel,gameOverPanel;
	
	GameObject m24gun,gunVieww;
	void Start () {
		objFinderGameHandler=GameObject.Find("Level3Handler");
		huntCompletePanel=objFinderGameHandler.GetComponent<Level3BronoSaursHandlerScript>().HuntCompletePanel;
		HudPanel=objFinderGameHandler.GetComponent<Level3BronoSaursHandlerScript>().HudPanel;
		m24gun=objFinderGameHandler.GetComponent<Level3BronoSaursHandlerScript>().m24_gun;
		gunVieww=objFinderGameHandler.GetComponent<Level3BronoSaursHandlerScript>().gunView;
		gameOverPanel = objFinderGameHandler.GetComponent<Level3BronoSaursHandlerScript>().gameOverPanel;	
		InvokeRepeating("DinoChecker",0.5f,0.5f);
		
	}
	
	void Update () {
	}
	
	private void DinoChecker(){
		
		GameObject[] dinosaurs= GameObject.FindGameObjectsWithTag("DinoS");
		
		// The tag lookup returns an empty array, not null, when no object has the tag, so this
		// length test is what detects the finished hunt.
		if(dinosaurs.Length <= 0){
			// Cancelled first so the panel and the ad happen only once.
			CancelInvoke("DinoChecker");

			huntCompletePanel.SetActive(true);
			HudPanel.SetActive(false);	
			HideGun();

				ShowInterSertialAdds();

		}
		
	}
	void HideGun()
	{
		GameObject.Find ("Player2").GetComponent<FPSInputController2> ().enabled = false;
		gunVieww.SetActive (false);
		m24gun.GetComponent<Gun2> ().Zooming = false;
	
	}
		private void ShowInterSertialAdds(){
		new AdmobVNTIS_Interstitial ().showInterstitial ();
		}	
}
