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
			// Counts only the hit that kills a living Status_Stego. From the eighth kill on, that
			// hit switches to myCam at 0.3 time scale.
			bool kills = RootObject.GetComponent<Status_Stego>().hp > 0 && RootObject.GetComponent<Status_Stego>().hp <= bullet.Damage;
			if(kills) StegoCreator.NoOfDinosKilled++;
			if(kills && StegoCreator.NoOfDinosKilled >7){
				myCam.SetActive(true);
				Time.timeScale = 0.3f;
				fpsPlayer.SetActive(false);
			}
			RootObject.GetComponent<Status_Stego>().ApplyDamage (bullet.Damage, bullet.transform.forward * bullet.HitForce,Random.Range(0,2)); 
		
		}
		AddAudio(hit.point);
		base.OnHit(hit, bullet);
		
	}//End Hit Method

}
