/*
 * Applies lungs-shot damage when a bullet strikes a collider tagged Lungs on an object carrying
 * Status_lungsShot, then plays the hit sound and runs the base hit handling for every hit.
 */
using UnityEngine;

public class Hit_Lungs : AS_BulletHiter2  
{
	private GameObject gameHandlerObj;
	public GameObject myCam;
	private GameObject fpsPlayer;
	public GameObject lungShotLab;
	
	public override void OnHit(RaycastHit hit, AS_Bullet bullet)
	{
		if(GetComponent<Status_lungsShot>())
		{
			if(hit.collider.tag=="Lungs")
			{	
				lungShotLab.SetActive(true);
				GetComponent<Status_lungsShot>().ApplyDamage(bullet.Damage,bullet.transform.forward*bullet.HitForce,Random.Range(0,2));

			}
		}
		AddAudio(hit.point);
		base.OnHit(hit, bullet);
	}
}
