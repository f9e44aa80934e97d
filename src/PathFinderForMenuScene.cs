using UnityEngine;

/// <summary>
/// Enabled by Bronto3Activator once a shot is fired: walks the agent through allpos in order, on to the
/// next within 5 units, round and round.
/// </summary>
public class PathFinderForMenuScene : MonoBehaviour {

	public GameObject[] allpos;
	private int posIndex;

	void Start ()
	{
		GoTo(0);
	}

	void Update ()
	{
		if(GetComponent<NavMeshAgent>().remainingDistance<5)
		{
			GoTo((posIndex+1)%allpos.Length);
		}
	}

	void GoTo(int index)
	{
		posIndex=index;
		transform.LookAt(allpos[index].transform.position);
		GetComponent<NavMeshAgent>().destination=allpos[index].transform.position;
	}
}
