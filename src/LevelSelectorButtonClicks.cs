/*
 * Maps the DinoName preference to a scene index at Start and loads that scene when the hunt button
 * is clicked, or goes back to scene 1.
 */
using UnityEngine;

public class LevelSelectorButtonClicks : MonoBehaviour {
	int levelNumber;
	public AudioClip beginButtonSOund;
	
	void Start () {
		SelectedLevelNumber();
	}
	
	void  Update (){

	}
		
	void  OnClick (){
		if (name == "btnGoBack") {
			Application.LoadLevel(1);
		}
		else if (name == "btnGoHunt") {
			GameObject.Find ("dinoHandler").audio.PlayOneShot(beginButtonSOund);
			Application.LoadLevel(levelNumber); 
		}
	}
	
	void SelectedLevelNumber()
	{
		// An unlisted name leaves levelNumber at 0, while, for example, "Allosaurs" gives 3.
		string dinoSurName = PlayerPrefs.GetString("DinoName","Carnotosaurs");
		if(dinoSurName == "Bronosaurs")
		{
			levelNumber = 5;
		}
		else if (dinoSurName=="Allosaurs")
		{
			levelNumber = 3;
		}
		else if(dinoSurName=="Tiranosaurs")
		{
			levelNumber = 6;
		}
		else if(dinoSurName == "Carnotosaurs")
		{
			levelNumber = 4;
		}
	}
}
