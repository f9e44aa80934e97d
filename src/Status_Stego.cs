/*
 * Tracks a dinosaur's health and drives its hit and death reactions. ApplyDamage pauses the
 * NavMeshAgent and schedules RunAgain while health remains. On death it stops the agent, and Dead
 * later re-enables the player camera found through StegoHandler before destroying the object.
 */
using UnityEngine;

public class Status_Stego : MonoBehaviour {
	
	private GameObject gameHandlerObj;
	private GameObject fpsPlayer;
	public int hp = 100;
	public GameObject[] deadbody;
	public AudioClip[] hitsound;
	private Vector3 velositydamage;
	private SoundPlayerScript soundPlayerObj;
	private AS_RagdollReplace ragdollReplace;
	// Use this for initialization
	void Start ()
	{
		gameHandlerObj=GameObject.Find("LevelHandler");
		fpsPlayer=gameHandlerObj.GetComponent<StegoHandler>().fpsMainCam;
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	
	public void ApplyDamage(int damage, Vector3 velosity, int deadIndex)
	{
		// Hits on an already dead body are ignored, so the death steps run once. Example: hp 100
		// takes 40 to reach 60 and plays hit, then a later 70 drops it to -10 and plays die.
		if (hp <= 0)
			return;
		hp -= damage;
		if (hp > 0) {
			this.gameObject.animation.Play("hit");
			this.gameObject.GetComponent<NavMeshAgent>().Stop(true);
			Invoke("RunAgain",.7f);

		}
		if (hp <= 0) {
			// A pending RunAgain from an earlier hit must not restart the dying body.
			CancelInvoke("RunAgain");
			this.gameObject.animation.Play("die");
			StopingNevMash();
			Dead(deadIndex);
		}
	}
	
	void StopingNevMash()
	{
		transform.GetComponent<NavMeshAgent >().speed=0;
		transform.GetComponent<NavMeshAgent >().acceleration=0;
		transform.GetComponent<NavMeshAgent >().angularSpeed=0;
		transform.GetComponent<NavMeshAgent >().Stop(true);
	}
	public void Dead(int index)
	{
		// The camera callback fires at 2 seconds, before destruction at 3, since pending Invokes
		// do not run after the object is destroyed.
		Invoke("CameraOnnMethod",2f);
		Destroy(this.gameObject,3f);
	}
	
	void CameraOnnMethod()
	{
		Time.timeScale=1;
		fpsPlayer.SetActive(true);
	}
	void AnimationChange()
	{
		CancelInvoke("FireCheckerMethod");
		this.animation.Play("Allosaurus_Run");
		transform.parent.GetComponent<NavMeshAgent >().speed=11;

	}
	
	void FireCheckerMethod()
	{
		print("Checker mthod call");
		
		// These are the parent's instance names; for the first three, a fired gun schedules
		// AnimationChange, which cancels this repeating check.
		if(transform.parent.name=="dino3Prefab(Clone)" || transform.parent.name=="Dino2" || transform.parent.name=="dino1Prefab(Clone)")
		{
			if(Gun2.isFired)
			{
				print("firedd");
				Invoke("AnimationChange",1f);
			}
		}
		else if (transform.parent.name=="dino4Prefab(Clone)" && Gun2.isFired)
		{
			Invoke("AnimationChange",1f);
			CancelInvoke("FireCheckerMethod");
		}
	}
	
	void RunAgain()
	{
		this.gameObject.GetComponent<NavMeshAgent>().speed=25;
		this.gameObject.GetComponent<NavMeshAgent>().Resume(); 
		this.gameObject.animation.Play("run");
	}
	
}
