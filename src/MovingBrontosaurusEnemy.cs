using UnityEngine;

public class MovingBrontosaurusEnemy : MonoBehaviour {


	// Use this for initialization
	void Start () {
		// Target is the camera position at start only and is never updated.
		transform.LookAt(Camera.main.transform.position);
		GetComponent<NavMeshAgent>().destination=Camera.main.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
}
