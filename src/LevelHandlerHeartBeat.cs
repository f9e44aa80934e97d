/*
 * Turns the TransParentMaterialScript on or off on every object tagged DinoS, so each such object
 * must carry one.
 */
using UnityEngine;

public class LevelHandlerHeartBeat : MonoBehaviour {
	
	void Start () 
	{	
	}
	
	void Update () 
	{	
	}
	
	public void NightModeCheckerMethod(bool nightValue)
	{
		GameObject[] dinos= GameObject.FindGameObjectsWithTag("DinoS");
		foreach(GameObject eachDin in dinos)
		{
			eachDin.GetComponent<TransParentMaterialScript>().enabled=nightValue;
		}
	}
}
