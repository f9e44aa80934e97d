/*
 * Routes UI button clicks to pause, resume, quit, replay, next-level, retry and store-page
 * actions, choosing the action by the clicked object's name. Start caches the HUD, pause and
 * failed panels, the gun and the gun view from the StegoHandler on the "LevelHandler" object, so
 * clicks rely on Start having run. Pausing calls HideGun, which saves in PlayerPrefs whether the
 * gun was zoomed. Resuming reads that flag back to restore the zoom.
 */
using UnityEngine;

public class ClickListnerss : MonoBehaviour {

	 GameObject objFinderGameHandler;
	 GameObject HudPanell;
	GameObject gameOverPanel;
	GameObject pausePanel;
	GameObject huntCompletePanel;
	GameObject gun;
	GameObject gunVieww;
	int isZOOMOPEN=0;

	void Start(){
		isZOOMOPEN = PlayerPrefs.GetInt("IsZoomOpenLevelOne",0);

		objFinderGameHandler = GameObject.Find("LevelHandler");
		gameOverPanel = objFinderGameHandler.GetComponent<StegoHandler>().FailedPanel;
		pausePanel = objFinderGameHandler.GetComponent<StegoHandler>().pausePanel;
		HudPanell = objFinderGameHandler.GetComponent<StegoHandler>().HudPanel;
		gun = objFinderGameHandler.GetComponent<StegoHandler>().m24_gun;
		gunVieww = objFinderGameHandler.GetComponent<StegoHandler>().GunView;
	}//End Start()

	
	void Update () {
	
	}

	/// <summary>
	/// The branch is picked from this GameObject's own name, so the same script attached to each
	/// button gives each button its own action.
	/// </summary>
	void OnClick()
	{
		if (name == "btnPause") {			
			HideGun();
			HudPanell.SetActive(false);
			pausePanel.SetActive(true);
			AudioListener.volume = 0;
			// Pausing freezes time and mutes audio; resume, quit and replay set both back to 1.
			Time.timeScale = 0;
		} else if(name == "btnQuitPause")
		{
			Time.timeScale = 1;
			AudioListener.volume = 1;
			Application.LoadLevel(1);
		}else if(name == "btnResumePause")
		{
			Time.timeScale = 1;
			AudioListener.volume = 1;
			HudPanell.SetActive(true);
			pausePanel.SetActive(false);
			GameObject.Find("Player2").GetComponent<FPSInputController2>().enabled = true;
			// Re-read here rather than relying on Start, because HideGun may have written a new
			// value when the game was paused.
			isZOOMOPEN = PlayerPrefs.GetInt("IsZoomOpenLevelOne",0);
			if (isZOOMOPEN == 1) {
				print("Resume call for open");
				gun.GetComponent<Gun2>().Zooming = true;
			}
			gunVieww.SetActive(true);
		}else if(name == "btnReplayPause")
		{
			Time.timeScale = 1;
			AudioListener.volume = 1;
			Application.LoadLevel(Application.loadedLevel);
		}else if(name == "btnHome")
		{
			// Home and quit both load scene index 1; next loads index 2; replay and retry reload
			// the current scene.
			AudioListener.volume = 1;
			Application.LoadLevel(1);
		}else if(name == "btnNext")
		{
			// The creature name is stored before the load, so the next scene can read it from
			// PlayerPrefs.
			PlayerPrefs.SetString("DinoName","Carnotosaurs");
			Application.LoadLevel(2);
		}else if(name == "btnRetry")
		{
			Application.LoadLevel(Application.loadedLevel);
		}else if(name == "btnMore")
		{
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Developer");
		}
	}//End OnClick()

	/// <summary>
	/// Turns off player input and the gun view, records the zoom state as 1 or 0, and clears
	/// Zooming, so the resume branch can turn it back on.
	/// </summary>
	void HideGun(){
		GameObject.Find("Player2").GetComponent<FPSInputController2>().enabled = false;
		gunVieww.SetActive(false);
		if (gun.GetComponent<Gun2>().Zooming) {
			PlayerPrefs.SetInt("IsZoomOpenLevelOne",1);
			gun.GetComponent<Gun2>().Zooming = false;
		}else{
			PlayerPrefs.SetInt("IsZoomOpenLevelOne",0);
		}
	}//EndHideGun()
}//End Class
