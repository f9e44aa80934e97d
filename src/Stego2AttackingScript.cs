/*
 * Wanders a stegosaur between waypoints set in the inspector until the gun is fired or ten seconds
 * pass. It then sends the stegosaur running at the main camera and hands control to
 * AttackToPlayer_Stego by disabling this component.
 */
using UnityEngine;

public class Stego2AttackingScript : MonoBehaviour {
	
	public GameObject[] allpos;
	private bool isPositionChange;
	private bool isGameStart; 
	private bool isRun;
	private bool isStegoActivate;
	// Use this for initialization
	void Start ()
	{
		isRun=false;
		isGameStart=false;
		isPositionChange=false;
		Invoke("GameStartNow",1);
		isStegoActivate=false;
		Invoke("EnemiesActivateMeth",10);
		
		// Random.Range with ints excludes its upper bound, so this picks an index from 0 to
		// Length-1, and allpos needs at least one entry.
		int  possition = Random.Range(0,allpos.Length);
		transform.LookAt(allpos[possition].transform.position);
		this.GetComponent<NavMeshAgent>().destination= allpos[possition].transform.position;
	}
	
	
	void Update ()
	{

		
		// The one-second wait for GameStartNow lets the agent compute its first path, before which
		// remainingDistance can read below 5.
		if(!Gun2.isFired && isGameStart && GetComponent<NavMeshAgent>().remainingDistance<5 )
		{
			int  possition = Random.Range(0,allpos.Length);
			print(possition);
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
				this.GetComponent<Stego2AttackingScript>().enabled=false;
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
