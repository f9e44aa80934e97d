/*
 * Handles clicks for the level's buttons in a single OnClick that branches on the GameObject's
 * name, so the same component can sit on each button. Start copies the panel and gun references
 * from the handler object's public fields. Pausing saves whether the gun was zoomed under
 * IsZoomOpenBrono in PlayerPrefs and turns zoom off; resuming reads the flag back and restores
 * zoom.
 */
using UnityEngine;

public class BronoButtonClicksListner : MonoBehaviour {


	// script attached on level3 buttons to make them work...:-)
	
	private GameObject objFinderGameHandler;
	private GameObject HudPanell;
	private GameObject gameOverPanel;
	private GameObject pausePanel;
	private GameObject huntCompletePanel;
	private GameObject gun;
	private GameObject gunVieww;
	private int isZOpen;
	
	void Start () {
		isZOpen=PlayerPrefs.GetInt("IsZoomOpenBrono",0);
		objFinderGameHandler=GameObject.Find("Level3Handler");
		gameOverPanel=objFinderGameHandler.GetComponent<Level3BronoSaursHandlerScript>().gameOverPanel;
		pausePanel=objFinderGameHandler.GetComponent<Level3BronoSaursHandlerScript>().PauseGamePanel;
		HudPanell=objFinderGameHandler.GetComponent<Level3BronoSaursHandlerScript>().HudPanel;
		gun=objFinderGameHandler.GetComponent<Level3BronoSaursHandlerScript>().m24_gun;
		gunVieww=objFinderGameHandler.GetComponent<Level3BronoSaursHandlerScript>().gunView;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	/// <summary>
	/// A button whose name matches none of these strings does nothing on click.
	/// </summary>
	void OnClick(){
		
		
		if(this.name=="btnPause"){
			HideGun();
			AudioListener.volume=0;
			HudPanell.SetActive(false);
			pausePanel.SetActive(true);

			// A time scale of 0 stops time-scaled updates until resume, quit or replay sets it
			// back to 1.
			Time.timeScale=0;
			

			
		}else if(this.name=="btnQuitPause"){
			
			// Time scale and listener volume outlast a scene load, so both are reset before the
			// level changes.
			Time.timeScale=1;
			AudioListener.volume=1;
			Application.LoadLevel(1);
			
			
			
		}else if(this.name=="btnResumePause"){
			
			Time.timeScale=1;
			AudioListener.volume=1;
			HudPanell.SetActive(true);
			pausePanel.SetActive(false);
			GameObject.Find("Player2").GetComponent<FPSInputController2>().enabled=true;
			
			// This reads the value HideGun stored at pause time, not the one Start read.
			isZOpen=PlayerPrefs.GetInt("IsZoomOpenBrono",0);
			if(isZOpen==1)
			{
				print ("Resume call for open");
				gun.GetComponent<Gun2>().Zooming=true;
				
			}
			
			
			gunVieww.SetActive(true);
		}
		else if(this.name=="btnReplayPause"){
			
			Time.timeScale=1;
			AudioListener.volume=1;
			Application.LoadLevel(Application.loadedLevel);
			
		}
		else if(this.name=="btnHome"){
			
			Application.LoadLevel(1);
			
		}
		else if(this.name=="btnNext"){
			
			PlayerPrefs.SetString("DinoName","Tiranosaurs");
			Application.LoadLevel(2);
			
		}
		else if(this.name=="btnRetry"){
			Application.LoadLevel(Application.loadedLevel);
		}
		else if(this.name=="btnMore"){
			
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
			
			
		}
		else if(this.name=="btnNightVision"){
			
			
			// Toggles the camera effect by flipping its enabled flag.
			bool isNightVisionCamOn=GameObject.Find("FPSCamera").GetComponent<UltraRedRayCamera>().enabled;

			GameObject.Find("FPSCamera").GetComponent<UltraRedRayCamera>().enabled=!isNightVisionCamOn;
			
		}
		
		
		
	}
	
	/// <summary>
	/// Pausing calls this to disable player input and hide the gun view.
	/// </summary>
	void HideGun(){
		GameObject.Find("Player2").GetComponent<FPSInputController2>().enabled=false;
		
		
		gunVieww.SetActive(false);
		// The zoom state is saved first and then cleared, so resume can turn zoom back on.
		if(gun.GetComponent<Gun2>().Zooming)
		{
			PlayerPrefs.SetInt("IsZoomOpenBrono",1);
			gun.GetComponent<Gun2>().Zooming=false;
			
		}
		else
		{
			PlayerPrefs.SetInt("IsZoomOpenBrono",0);
			
		}
		
	}
	
}
