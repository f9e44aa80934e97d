/*
 * Runs the timed round of a creature hunt: a countdown shown on a label and, every half second, a
 * check for remaining objects tagged DinoS. Whichever finishes first disables the other, so only
 * one result screen appears. The level counts as cleared only when every creature is gone and
 * NeckShootMehtod was called at least three times.
 */
using UnityEngine;

public class ScoreScriptForBronosaaurse : MonoBehaviour {

	GameObject objFinderGameHandler;
	public UILabel c;
	GameObject HudPanel,huntCompletePanel,gameOverPanel;
	private int neckShoot;
	GameObject m24gun,gunVieww;
	private float timerr;
		void Start () {
		// Starting at 61 makes the label show 60 on the first frame, because the cast truncates:
		// 61 minus a frame of about 0.02 gives 60.98, shown as 60.
		timerr = 61;
		objFinderGameHandler=GameObject.Find("Level3Handler");
		huntCompletePanel=objFinderGameHandler.GetComponent<Level3BronoSaursHandlerScript>().HuntCompletePanel;
		HudPanel=objFinderGameHandler.GetComponent<Level3BronoSaursHandlerScript>().HudPanel;
		m24gun=objFinderGameHandler.GetComponent<Level3BronoSaursHandlerScript>().m24_gun;
			gunVieww=objFinderGameHandler.GetComponent<Level3BronoSaursHandlerScript>().gunView;
			gameOverPanel = objFinderGameHandler.GetComponent<Level3BronoSaursHandlerScript>().gameOverPanel;	
		InvokeRepeating("DinoChecker",0.5f,0.5f);
		
	}
	
	// Update is called once per frame
	void Update () {
		timerr -= Time.deltaTime;
		c.text = ((int)timerr).ToString();
		
		if (timerr <= 0) {
						// Time is up: stops the timer and the creature check so the game over runs once.
						enabled = false;
						CancelInvoke("DinoChecker");
						HudPanel.SetActive (false);
						gameOverPanel.SetActive (true);
						HideGun ();
						ShowInterSertialAdds ();
				}
	}

	private void DinoChecker(){
		
		GameObject[] dinosaurs= GameObject.FindGameObjectsWithTag("DinoS");
		
		if(dinosaurs.Length <= 0){
			// The hunt is over: stops the check and the timer so the result is shown once.
			CancelInvoke("DinoChecker");
			enabled = false;

			print(neckShoot);
			// Example: three neck shots give 3, which clears the level; two give a game over even
			// with every creature down.
			if(neckShoot >= 3){
				PlayerPrefs.SetString("LevelThreeClear","True");
				huntCompletePanel.SetActive(true);
				HudPanel.SetActive(false);	
				HideGun();
			}
			else{
				HudPanel.SetActive (false);
				gameOverPanel.SetActive (true);
				HideGun();	
			}
			
			ShowInterSertialAdds();
		}
	}
			void HideGun()
			{
		GameObject.Find ("Player2").GetComponent<FPSInputController2> ().enabled = false;
				gunVieww.SetActive (false);
				m24gun.GetComponent<Gun2> ().Zooming = false;
	
			}
	
				public void NeckShootMehtod(){
				neckShoot++;
				}

		private void ShowInterSertialAdds(){
		new AdmobVNTIS_Interstitial ().showInterstitial ();
		}	

}
