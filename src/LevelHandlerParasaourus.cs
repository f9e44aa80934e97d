using UnityEngine;

/// <summary>
/// Holds the panels and gun that ButtonClickListnerParasaourus reads at its Start.
/// </summary>
public class LevelHandlerParasaourus : MonoBehaviour {
	public GameObject HudPanel;
	public GameObject pausePanel;
	public GameObject gameOverPanel;
	public GameObject huntCompletePanel;
	
	public GameObject fpsMain;
	public GameObject GunView;
	public GameObject m24_gun;
	
	// Use this for initialization
	void Start () {
		print(Application.loadedLevelName);
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
