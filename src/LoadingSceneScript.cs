using UnityEngine;

public class LoadingSceneScript : MonoBehaviour {
	float t;

	// Use this for initialization
	void Start () {
		t = 7.0f;
	}
	
	// Update is called once per frame
	void Update () {
		// Scaled time, so with Time.timeScale at zero this never loads.
		t -= Time.deltaTime;
		if(t <= 0.0f)
		{
			Application.LoadLevel(1);
		}
	}
}
