/*
 * Applies damage when a bullet hits a target. A capsule collider hit counts as a neck shot: it
 * switches to a separate camera at half speed, hides the FPS player, scores the shot and applies
 * head-shot damage, while a box collider hit applies normal damage.
 */
using UnityEngine;
using System;

public class Hit_bodyLevel3:AS_BulletHiter2 
{


	private GameObject gameHandlerObj;
	public GameObject myCam;
	private GameObject fpsPlayer;
	

	public override void OnHit(RaycastHit hit,AS_Bullet bullet)
	{
		gameHandlerObj=GameObject.Find("Level3Handler");
		fpsPlayer=gameHandlerObj.GetComponent<Level3BronoSaursHandlerScript>().fpsPlayerObj;

		if(GetComponent<Status_Level3>())
		{

			string colliderName=hit.collider.GetType().Name;
			if(colliderName=="CapsuleCollider")
			{
				myCam.SetActive(true);
				Time.timeScale=0.5f;
				fpsPlayer.SetActive(false);
				gameHandlerObj.GetComponent<ScoreScriptForBronosaaurse>().NeckShootMehtod();
				
				GetComponent<Status_Level3>().ApplyDamageForHeadShot(bullet.Damage,bullet.transform.forward*bullet.HitForce,UnityEngine.Random.Range(0,2));
				
				
			}else if(colliderName=="BoxCollider"){
				
				// With int bounds, Random.Range excludes the upper value, so the last argument is
				// 0 or 1.
				GetComponent<Status_Level3>().ApplyDamage(bullet.Damage,bullet.transform.forward*bullet.HitForce,UnityEngine.Random.Range(0,2));
			}
			
		}
		AddAudio(hit.point);
		
		base.OnHit(hit,bullet);
	}
	
	
	
}
