using UnityEngine;

/// <summary>
/// The brontosaur's hit points: Status_level4's rules, and the death undoes the neck shot's kill camera.
/// </summary>
public class Status_Level3 : Status_level4 {

	private GameObject fpsPlayer;

	void Start ()
	{
		fpsPlayer=GameObject.Find("Level3Handler").GetComponent<Level3BronoSaursHandlerScript>().fpsPlayerObj;
	}

	// The camera comes back before the 3 s destroy, as in Status_Stego.
	protected override void Dead()
	{
		Invoke("CameraOnnMethod",2f);
		base.Dead();
	}

	void CameraOnnMethod()
	{
		Time.timeScale=1;
		fpsPlayer.SetActive(true);
	}
}
