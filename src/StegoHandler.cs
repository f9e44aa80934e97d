/*
 * Holds the stego level's camera and panel references for other scripts. Every 0.3 seconds it
 * stores the count of objects tagged DinoS in the static noOfStago, so readers need not search for
 * themselves.
 */
using UnityEngine;

public class StegoHandler : MonoBehaviour {
	
	public GameObject fpsMainCam;
	public static int noOfStago;
	public GameObject HudPanel;
	public GameObject pausePanel;
	public GameObject FailedPanel;
	public GameObject HuntCompletePanel;
	public GameObject GunView;
	public GameObject m24_gun;
	
	public GameObject redSplater;
	public GameObject blackImage;
	// Use this for initialization
	void Start ()
	{
		InvokeRepeating("NoOfDinosChecker",.5f,.3f);
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	void NoOfDinosChecker()
	{
		GameObject[] dinosaurs = GameObject.FindGameObjectsWithTag("DinoS");
		noOfStago=dinosaurs.Length;
		
	}
}
