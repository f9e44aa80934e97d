using UnityEngine;

public class Hit_BodyStegosaursu : AS_BulletHiter2 {
	
	GameObject gameHandlerObj;

	public GameObject myCam;
	GameObject fpsPlayer;

	public override void OnHit(RaycastHit hit, AS_Bullet bullet)
	{

		gameHandlerObj = GameObject.Find("LevelHandler");
		fpsPlayer = gameHandlerObj.GetComponent<StegoHandler>().fpsMainCam;

		if (RootObject.GetComponent<Status_Stego>())
		{
			StegoCreator.NoOfDinosKilled++;
			// Counts every hit on a Status_Stego, not only kills. From the eighth hit on, it
			// switches to myCam at 0.3 time scale.
			if(StegoCreator.NoOfDinosKilled >7){
				myCam.SetActive(true);
				Time.timeScale = 0.3f;
				fpsPlayer.SetActive(false);
			}
			RootObject.GetComponent<Status_Stego>().ApplyDamage (bullet.Damage, bullet.transform.forward * (float)bullet.HitForce,Random.Range(0,2)); 
		
		}
		AddAudio(hit.point);
		base.OnHit(hit, bullet);
		
	}//End Hit Method

}
