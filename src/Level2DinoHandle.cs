using UnityEngine;

/// <summary>
/// Both callbacks are empty, so attaching this changes nothing at runtime.
/// </summary>
public class Level2DinoHandle : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
