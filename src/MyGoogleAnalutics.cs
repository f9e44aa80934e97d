using UnityEngine;

public class MyGoogleAnalutics : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Skips logging when no live GoogleAnalytics instance exists yet.
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen ("GamePlayed");
		}
			
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
