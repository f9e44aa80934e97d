/*
 * Every 0.2 seconds, spawns a dino while NoOfDinosKilled is under 5 and at most 3 objects tagged
 * DinoS exist.
 */
using UnityEngine;

public class StegoCreator : MonoBehaviour {

	public static int NoOfDinosKilled;
	public GameObject dinoPrefab;
	private GameObject dPos;
	
	void Start () 
	{
		NoOfDinosKilled= 0;
		dPos = GameObject.Find("dCreatorPos");
		InvokeRepeating("DinoCreatorMethod",.1f,.2f);
	}
	
	void Update ()
	{
	}
	
	void DinoCreatorMethod ()
	{
		GameObject[] dinosaurs = GameObject.FindGameObjectsWithTag("DinoS");
		if(NoOfDinosKilled<5 && dinosaurs.Length<=3)
		{
			// Range(1,4) yields 1, 2 or 3, so one spawn in three uses the prefab's own position
			// and the rest use dCreatorPos.
			if(Random.Range(1,4)==1)
			{	
				Instantiate(dinoPrefab);
			}
			else
			{
				Instantiate(dinoPrefab,dPos.transform.position,dPos.transform.rotation);
			}
		}
	}
}
