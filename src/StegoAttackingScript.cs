/*
 * Moves a stegosaur between random waypoints, which are the objects tagged steg1Pos found once in
 * Start. After the gun fires or ten seconds pass, it charges the main camera once and disables
 * itself so AttackToPlayer_Stego takes over.
 */
using UnityEngine;

public class StegoAttackingScript : MonoBehaviour {
	
	GameObject[] allpos;
	private bool isPositionChange;
	private bool isGameStart; 
	private bool isRun;
	private bool isStegoActivate;

	void Start ()
	{
		isRun=false;
		isGameStart=false;
		isPositionChange=false;
		isStegoActivate=false;
		Invoke("EnemiesActivateMeth",10);
		Invoke("GameStartNow",1);
		
		// At least one tagged object must exist, or the random index below has no valid value.
		allpos=GameObject.FindGameObjectsWithTag("steg1Pos");
		
		int  possition = Random.Range(0,allpos.Length);
		transform.LookAt(allpos[possition].transform.position);
		this.GetComponent<NavMeshAgent>().destination= allpos[possition].transform.position;
	}
	
	void Update ()
	{
		// Retargeting only once the agent is within 5 units keeps it walking, and the one-second
		// isGameStart delay lets the first path be computed.
		if(!Gun2.isFired && isGameStart && GetComponent<NavMeshAgent>().remainingDistance<5 )
		{
			int  possition = Random.Range(0,allpos.Length);
			transform.LookAt(allpos[possition].transform.position);
			this.GetComponent<NavMeshAgent>().destination= allpos[possition].transform.position;
		}
		
		if(Gun2.isFired || isStegoActivate)
		{
			if(!isRun)
			{
				transform.LookAt(Camera.main.transform.position);
				this.GetComponent<NavMeshAgent>().destination= Camera.main.transform.position;
				this.GetComponent<NavMeshAgent>().speed=20;
				isRun=true;
				this.animation.Play("run");
				this.GetComponent<AttackToPlayer_Stego>().enabled=true;
				this.GetComponent<StegoAttackingScript>().enabled=false;
			}
		}
	}
	
	void GameStartNow ()
	{
		isGameStart=true;
	}
	
	void EnemiesActivateMeth()
	{
		isStegoActivate=true;
	}
}
