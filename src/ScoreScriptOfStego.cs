/*
 * Polls for objects tagged "DinoS", checking 0.5 s after Start and then every 0.3 s. When none are
 * left, it stops polling, stores a level-clear flag, hides the gun and HUD, shows the
 * hunt-complete panel and requests an interstitial ad.
 */
using UnityEngine;

public class ScoreScriptOfStego : MonoBehaviour {
	
	private int remainingDinos;

	GameObject objFinderGameHandler;
	GameObject HudPanell;
	GameObject pausePanel;
	GameObject huntCompletePanel;
	GameObject gun;
	GameObject gunVieww;
	int isZOOMOPEN=0;

	void Start() {
		
		// Scheduled before the lookups below, but the first call comes 0.5 s later, after Start
		// has finished caching them.
		InvokeRepeating ("NoOfDinosChecker",0.5f,0.3f);
		isZOOMOPEN = PlayerPrefs.GetInt("IsZoomOpenLevelOne",0);
		objFinderGameHandler = GameObject.Find("LevelHandler");
		huntCompletePanel = objFinderGameHandler.GetComponent<StegoHandler>().HuntCompletePanel;
		pausePanel = objFinderGameHandler.GetComponent<StegoHandler>().pausePanel;
		HudPanell = objFinderGameHandler.GetComponent<StegoHandler>().HudPanel;
		gun = objFinderGameHandler.GetComponent<StegoHandler>().m24_gun;
		gunVieww = objFinderGameHandler.GetComponent<StegoHandler>().GunView;
	}// End Start()
	
	void Update() {

	}

	private void NoOfDinosChecker()
	{
		GameObject [] allDinos = GameObject.FindGameObjectsWithTag("DinoS");
		remainingDinos = allDinos.Length;
		
		
		if (remainingDinos <= 0) {
			// Cancelling first keeps the completion steps from repeating on later ticks.
			CancelInvoke("NoOfDinosChecker");
			PlayerPrefs.SetString("StegoLevelClear","True");
			HideGun();
			HudPanell.SetActive(false);
			huntCompletePanel.SetActive(true);
			ShowInterSertialAdds();
		
		}
	}//End NoOfDinosChecker
	
	void HideGun(){
		GameObject.Find("Player2").GetComponent<FPSInputController2>().enabled = false;
		gunVieww.SetActive(false);
		// Zoom is simply cleared here, and no zoom flag is saved, because nothing resumes the game
		// after the hunt-complete panel.
		gun.GetComponent<Gun2>().Zooming = false;
	}//EndHideGun()

	void ShowInterSertialAdds(){
		
		new AdmobVNTIS_Interstitial().showInterstitial();
	}//end ShowInterSertialAdds
	
}//End Class
