/*
 * Awake resets the time scale to 1 and sets Player2's audio mute from the MusicValue preference,
 * which defaults to on. The component holds the panel, gun and player references that the button
 * and hit scripts read. Each frame it shows the night-vision button only while the gun is zoomed.
 */
using UnityEngine;

public class Level3BronoSaursHandlerScript : MonoBehaviour {
	
	// script attached on level3 scene handler obj to make its work....:-)
	
	
	public GameObject fpsPlayerObj;
	public GameObject HudPanel;
	public GameObject PauseGamePanel;
	public GameObject gameOverPanel;
	public GameObject HuntCompletePanel;
	public GameObject bloodSplaterGameOver;
	public GameObject blackImage;
	public GameObject m24_gun;
	public GameObject gunView;
	public GameObject ZoominPanel;
	public GameObject btnNight;
	private GameObject playerObj;
	
	void Awake () {
		
		
		Time.timeScale=1;
		playerObj=GameObject.Find("Player2");
		string isMusicOn=PlayerPrefs.GetString("MusicValue","True");
		if(isMusicOn=="True")
		{
			playerObj.GetComponent<AudioSource>().mute=false;
		}
		else if(isMusicOn=="False")
		{
			playerObj.GetComponent<AudioSource>().mute=true;
		}
		
		
	}
	
	// Use this for initialization
	void Start () {


	}
	
	void Update () {
		bool isZooming=m24_gun.GetComponent<Gun2>().Zooming;
		
		btnNight.SetActive(isZooming);
		
	}
}
