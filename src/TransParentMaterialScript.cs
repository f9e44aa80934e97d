using UnityEngine;

public class TransParentMaterialScript : MonoBehaviour {

	public Material transMaterial;
	public Material normalMaterial;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//this will be called when object actives
	void OnEnable() {
		// Swapped on each enable and disable, so transMaterial shows only while the object is
		// active.
		renderer.material = transMaterial;
	}

	//this will be called when object disable
	void OnDisable() {
		renderer.material = normalMaterial;
	}
}
