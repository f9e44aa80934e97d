using UnityEngine;

public class LabelVisibilityGone : MonoBehaviour {

	public GameObject labelMy;
	// Use this for initialization
	void Start () {
	

	}
	
	// Update is called once per frame
	void Update () {
	



	}

	/// <summary>
	/// Throws if labelMy is unassigned; nothing here reactivates it.
	/// </summary>
	public void LabelVisibilityOff(){
		labelMy.SetActive (false);
	}
}
