using UnityEngine;

public class HeartBeatScript : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{
		// Plays the heartbeat clip at 3x speed; the clip must exist on this object.
		animation["anim_heartBeat"].speed=3;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
