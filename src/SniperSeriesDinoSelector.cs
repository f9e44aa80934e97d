/*
 * Sets up the dino preview. Awake mutes or unmutes this object's audio from the MusicValue
 * preference, and Start spawns the model and shows the label that match the DinoName preference.
 */
using UnityEngine;

public class SniperSeriesDinoSelector : MonoBehaviour {

	public GameObject bronoSaurs;
	public GameObject Allosaurs;
	public GameObject tiranoSaurs;
	public GameObject carnotosaurs;
	public GameObject bronoLabel;
	public GameObject carnoLabel;
	public GameObject AllosaurusLabel;
	public GameObject tiranoLabel;
	
	void Awake ()
	{
		string isMusicOn= PlayerPrefs.GetString("MusicValue","True");
		// Only the exact strings "True" and "False" change mute, and any other value keeps the
		// audio source's own setting.
		if(isMusicOn=="True")
		{
			GetComponent<AudioSource>().mute=false;
		}
		else if (isMusicOn=="False")
		{
			GetComponent<AudioSource>().mute=true;
		}
	}
	
	// Use this for initialization
	void Start () {
		ShowSelectedDino();
	}
	
	// Update is called once per frame
	void Update (){

	}
	
	void ShowSelectedDino()
	{
		// The default here is Tiranosaurs, and a name outside the four leaves nothing spawned.
		string dinoSurName=PlayerPrefs.GetString("DinoName","Tiranosaurs");
		if(dinoSurName=="Bronosaurs")
		{
			Instantiate(bronoSaurs);
			bronoLabel.SetActive(true);
		}
		else if (dinoSurName=="Allosaurs")
		{
			Instantiate(Allosaurs);
			AllosaurusLabel.SetActive(true);
		}
		else if (dinoSurName=="Tiranosaurs")
		{
			Instantiate(tiranoSaurs);
			tiranoLabel.SetActive(true);
		}
		else if (dinoSurName=="Carnotosaurs")
		{
			Instantiate(carnotosaurs);
			carnoLabel.SetActive(true);
		}
	}
}
