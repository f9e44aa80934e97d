/*
 * Handles button presses on the pause, game-over and hunt-complete screens, choosing the action
 * from the name of the object this script sits on. Start caches the HUD, the pause and game-over
 * panels, the gun and the gun view from the game handler, so that handler must exist first.
 * Pausing and resuming share the zoom state through PlayerPrefs: pausing records whether the scope
 * was zoomed and closes it, and resuming reopens it only when the stored flag is 1.
 */
using UnityEngine;

public class LevelOneButtonClickLis: MonoBehaviour {
	GameObject objFinderGameHandler,HudPanell,gameOverPanel,pausePanel,huntCompletePanel,gun,gunVieww,btnNight;
	private int isZOOMOPEN;

	void Start () {
	
				isZOOMOPEN = PlayerPrefs.GetInt ("IsZoomOpenLevelOne", 0);
				objFinderGameHandler = GameObject.Find ("gameHandlerObj");
				gameOverPanel = objFinderGameHandler.GetComponent<gameHandlerScript> ().gameOverPanel;
				pausePanel = objFinderGameHandler.GetComponent<gameHandlerScript> ().PauseGamePanel;
				HudPanell = objFinderGameHandler.GetComponent<gameHandlerScript> ().HudPanel;
				gun = objFinderGameHandler.GetComponent<gameHandlerScript> ().m24_gun;
				gunVieww = objFinderGameHandler.GetComponent<gameHandlerScript> ().gunView;

		}
	
		void Update () {
	
		}

		void OnClick()
		{
	
				if (this.name == "btnPause") {
						HideGun ();
						HudPanell.SetActive (false);
						pausePanel.SetActive (true);
						// Muting and a zero time scale freeze the scene; the quit, resume and
						// replay branches set both back to 1.
						AudioListener.volume = 0f;
						Time.timeScale = 0;
				} else if (this.name == "btnQuitPause") {
						Time.timeScale = 1;
						AudioListener.volume = 1f;
					
						Application.LoadLevel (1);
				} else if (this.name == "btnResumePause") {
			
						Time.timeScale = 1;
						AudioListener.volume = 1f;

			HudPanell.SetActive(true);
			pausePanel.SetActive(false);
						// HideGun turned input off on pause, so resuming has to turn it back on.
						GameObject.Find ("Player2").GetComponent<FPSInputController2> ().enabled = true;
				
			isZOOMOPEN = PlayerPrefs.GetInt ("IsZoomOpenLevelOne", 0);
			if (isZOOMOPEN == 1) {
				print("Resume call for open");
				gun.GetComponent<Gun2> ().Zooming = true;
				}
			gunVieww.SetActive (true);
				} else if (this.name == "btnReplayPause"){
						Time.timeScale = 1f;
						AudioListener.volume = 1f;
			
			Application.LoadLevel (Application.loadedLevel);
				} else if (this.name == "btnHome") {
			AudioListener.volume = 1f;
				Application.LoadLevel (1);
				} else if(this.name == "btnNext"){
					// Stores the creature name in PlayerPrefs before loading scene 2, so the name
					// is still available after the scene change.
					PlayerPrefs.SetString("DinoName","Carnotosaurs");
					Application.LoadLevel(2);
				}
        else if (this.name == "btnRetry")
        {

            Application.LoadLevel(Application.loadedLevel);
        }
        else if (this.name == "btnMore")
        {

            Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
        }
        else if (this.name == "btnNightVision")
        {
            // Each press flips the night-vision camera effect: on becomes off and off becomes on.
            bool isNightON = GameObject.Find("FPSCamera").GetComponent<UltraRedRayCamera>().enabled;
            GameObject.Find("FPSCamera").GetComponent<UltraRedRayCamera>().enabled = !isNightON;
            }
		
		}
	void HideGun()
	{
		GameObject.Find ("Player2").GetComponent<FPSInputController2> ().enabled = false;
		gunVieww.SetActive (false);
		
	
		// Saves 1 and closes the scope if it was zoomed, or saves 0 otherwise, so resume restores
		// the previous view.
		if (gun.GetComponent<Gun2> ().Zooming == true) {
			PlayerPrefs.SetInt ("IsZoomOpenLevelOne", 1);
			gun.GetComponent<Gun2> ().Zooming = false;	
		} else if (gun.GetComponent<Gun2> ().Zooming == false) {
			PlayerPrefs.SetInt ("IsZoomOpenLevelOne", 0);
		}

	}
}
