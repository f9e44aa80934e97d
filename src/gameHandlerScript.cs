/*
 * Awake mutes or unmutes Player2's audio from the MusicValue preference, and each frame shows the
 * night vision button only while the gun is zoomed.
 */
using UnityEngine;

public class gameHandlerScript : MonoBehaviour {
	
	public GameObject fpsPlayerObj;
	public GameObject HudPanel;
	public GameObject PauseGamePanel;
	public GameObject gameOverPanel;
	public GameObject HuntCompletePanel;
	public GameObject m24_gun;
	public GameObject gunView;
	private GameObject playerObj;
	public GameObject btnNightVision;

	
	void Awake ()
	{
		// Player2 must exist at Awake, and only "True" or "False" change the mute state.
		playerObj = GameObject.Find("Player2");
		string isMusicOn= PlayerPrefs.GetString("MusicValue","True");
		if(isMusicOn=="True")
		{
			playerObj.GetComponent<AudioSource>().mute=false;
		}
		else if (isMusicOn=="False")
		{
			playerObj.GetComponent<AudioSource>().mute=true;
		}
	}
	
	void Start ()
	{
		print("start");
	}

	void  Update ()
	{

		bool zoomValue = m24_gun.GetComponent<Gun2>().Zooming  ;
		btnNightVision.SetActive(zoomValue);
	
	}
}
