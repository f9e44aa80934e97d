using UnityEngine;

/// <summary>
/// Enabled when a stegosaur charges the camera. Within 18 units it bites once; the black image's fade
/// then shows the failed panel through FailedPanelDisplayUsingBlackImage.GameOverPanelDisplay.
/// </summary>
public class AttackToPlayer_Stego : MonoBehaviour {

	private StegoHandler handler;
	private bool isBitten;

	void Start ()
	{
		handler=GameObject.Find("LevelHandler").GetComponent<StegoHandler>();
	}

	void Update ()
	{
		// 18 units is the reach the other attackers use.
		if(!isBitten && Vector3.Distance(Camera.main.transform.position,transform.position)<=18f)
		{
			isBitten=true;
			GetComponent<NavMeshAgent>().Stop(true);
			animation.Play("bite");
			handler.redSplater.SetActive(true);
			handler.blackImage.SetActive(true);
			handler.HudPanel.SetActive(false);
			HideGun();
		}
	}

	void HideGun()
	{
		GameObject.Find("Player2").GetComponent<FPSInputController2>().enabled=false;
		handler.GunView.SetActive(false);
		handler.m24_gun.GetComponent<Gun2>().Zooming=false;
	}
}
