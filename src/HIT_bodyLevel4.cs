/*
 * Turns a bullet hit on a creature into damage on its Status_level4 component, then plays the hit
 * sound and hands over to the base handler.
 */
using UnityEngine;
using System;


public class HIT_bodyLevel4 : AS_BulletHiter2 {
	GameObject gameHandlerObj;
	public GameObject myCam;
	GameObject fpsPlayer;

	public override void OnHit(RaycastHit hit, AS_Bullet bullet)
	{
		if(this.GetComponent<Status_level4>())
		{
			// The collider's type name picks the damage: a capsule is a head shot, a box is body
			// damage, and any other type deals none.
			string colliderType = hit.collider.GetType().Name;
			if(colliderType == "CapsuleCollider")
			{
				this.GetComponent<Status_level4>().ApplyDamageForHeadShot(bullet.Damage,bullet.transform.forward*bullet.HitForce, UnityEngine.Random.Range(0,2));
				
			}
			else if(colliderType == "BoxCollider")
			{

				this.GetComponent<Status_level4>().ApplyDamage(bullet.Damage,bullet.transform.forward*bullet.HitForce, UnityEngine.Random.Range(0, 2));

			}
			
		}

		AddAudio(hit.point);
		
		base.OnHit(hit, bullet);
		
	}
	
}
