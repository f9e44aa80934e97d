/*
 * Handles the hunt scene's menu buttons for pausing, resuming, replaying, leaving and moving on.
 * Start caches the panels, gun view and gun from the LevelHandler object's LevelHandlerParasaourus
 * component. OnClick then branches on the clicked object's own name. Pausing saves whether the
 * scope was zoomed into the IsZoomOpenBrono preference before unzooming, and resuming reads that
 * back, so the two must run in that order for the zoom to come back.
 */
using UnityEngine;

public class ButtonClickListnerParasaourus : MonoBehaviour {
	private GameObject objFinder;
	private GameObject HudPanell;
	private GameObject PausePanell;
	private GameObject FailedPanell;
	private GameObject HuntCompletePanell;
	private GameObject gunView;
	private GameObject m24_gun;
	
	private int isZOpen;
	
	void Start () {
		isZOpen = PlayerPrefs.GetInt("IsZoomOpenBrono",0);
		objFinder = GameObject.Find("LevelHandler");
		HudPanell = objFinder.GetComponent<LevelHandlerParasaourus>().HudPanel;
		PausePanell = objFinder.GetComponent<LevelHandlerParasaourus>().pausePanel;
		FailedPanell = objFinder.GetComponent<LevelHandlerParasaourus>().gameOverPanel;
		HuntCompletePanell = objFinder.GetComponent<LevelHandlerParasaourus>().huntCompletePanel;
		gunView=objFinder.GetComponent<LevelHandlerParasaourus>().GunView;
		m24_gun = objFinder.GetComponent<LevelHandlerParasaourus>().m24_gun;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnClick()
	{
		
		if(name == "btnPause")
		{
			HideGun();
			AudioListener.volume=0;
			HudPanell.SetActive(false);
			PausePanell.SetActive(true);
			Time.timeScale = 0;
			
		}
		else if(name == "btnQuitPause")
		{
			// Time scale and listener volume are global and survive a scene load, so they are
			// reset here before leaving the paused state.
			Time.timeScale=1;
			AudioListener.volume=1;
			Application.LoadLevel(1);
		}
		else if(name == "btnResumePause")
		{
			Time.timeScale = 1;
			AudioListener.volume=1;
			HudPanell.SetActive(true);
			PausePanell.SetActive(false);
			
			GameObject.Find("Player2").GetComponent<FPSInputController2>().enabled=true;
			// Rereading the preference picks up what HideGun stored at pause, where 1 means the
			// scope was zoomed at that moment.
			isZOpen = PlayerPrefs.GetInt("IsZoomOpenBrono",0);
			if(isZOpen==1)
			{
				print("Resume call for open");
				m24_gun.GetComponent<Gun2>().Zooming=true;
			}
			gunView.SetActive(true);
		}
		else if(name == "btnReplayPause")
		{
			Time.timeScale=1;
			AudioListener.volume=1;
			Application.LoadLevel(Application.loadedLevel);

		}
		else if(name == "btnHome")
		{
			Application.LoadLevel(1);
		}
		else if(name == "btnNext")
		{
			// Scripts that read DinoName, such as the level selector, then see Tiranosaurs, which
			// that selector maps to level 6.
			PlayerPrefs.SetString("DinoName","Tiranosaurs");
			Application.LoadLevel(2);
		}
		else if(name=="btnRetry")
		{
			Application.LoadLevel(Application.loadedLevel);
		}
		else if(name == "btnMore")
		{
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
		}
	}
	
	void HideGun()
	{
		GameObject.Find("Player2").GetComponent<FPSInputController2>().enabled=false;
		gunView.SetActive(false);
		if(m24_gun.GetComponent<Gun2>().Zooming)
		{
			PlayerPrefs.SetInt("IsZoomOpenBrono",1);
			m24_gun.GetComponent<Gun2>().Zooming=false;
		}
		else
		{
			PlayerPrefs.SetInt("IsZoomOpenBrono",0);
		}
	}
}
