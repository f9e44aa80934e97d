/*
 * Looks up the failed panel through StegoHandler in Start, then shows it when GameOverPanelDisplay
 * is called. Calls made before Start has run would find no panel.
 */
using UnityEngine;

public class FailedPanelDisplayUsingBlackImage : MonoBehaviour {

	GameObject levelHandlerObj;
	GameObject gameOverPanel;
	
	void Start () {
		levelHandlerObj = GameObject.Find("LevelHandler");
		gameOverPanel = levelHandlerObj.GetComponent<StegoHandler>().FailedPanel;
		
	}//End Start

	void Update () {

	}//End Update

	public void GameOverPanelDisplay(){
		print("GM CALLED");
		gameOverPanel.SetActive(true);
		
	}//End GameOverPanelDisplay
}//End FailedPanelDisplayUsingBlackImage
