using UnityEngine;

public class BronoAnimationChangeScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Walk and attack clips both play at double speed from the start.
		transform.FindChild ("brontosaurus").animation.Play ("walk");
		transform.FindChild ("brontosaurus").animation ["walk"].speed = 2;
		transform.FindChild ("brontosaurus").animation ["bite_or_attack_slower"].speed = 2;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
