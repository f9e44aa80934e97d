using UnityEngine;

public class Bronto3Activator : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// isFired is static, so any shot wakes this dinosaur; disabling itself makes this run
		// once.
		if(Gun2.isFired){
			transform.FindChild ("brontosaurus").animation["walk"].speed=3;
			transform.FindChild ("brontosaurus").animation.Play ("walk");

			GetComponent<PathFinderForMenuScene>().enabled=true;
			GetComponent<Bronto3Activator>().enabled=false;
		}
	}
}
