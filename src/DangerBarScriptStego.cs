/*
 * Grows this object's y scale by 0.5 every frame, and by 10 more on frames when Gun2.isFired is
 * set, until y passes 288. After that it shows the red circles in place of the green ones.
 */
using UnityEngine;

public class DangerBarScriptStego : MonoBehaviour {
	
	private GameObject level2Handler;
	private GameObject gameOverPanel;

	public GameObject redCircleBackground;
	public GameObject redCircle;
	
	public GameObject greenCircleBackground;
	public GameObject greenCircle;


	private bool isDangerDisplay;
	private bool isEnemiesActivateCall;
	
	void Start() {

		isDangerDisplay = false;
		isEnemiesActivateCall = false;
	}// End Start()
	void Update() {


		if (Gun2.isFired) {
			Vector3 firedScaleUp = new Vector3 (0f, 10, 0);
			if (this.transform.localScale.y <= 288) {
				this.transform.localScale += firedScaleUp;
			} 
		}
		Vector3 newScaleUp = new Vector3 (0, 0.5f, 0);
		// Example: starting from y = 0 with no shots, it takes 577 frames to reach 288.5. A shot
		// at y = 285 jumps straight to 295 and trips the else branch.
		if (this.transform.localScale.y <= 288) {
			
			this.transform.localScale += newScaleUp;
		} else if (!isDangerDisplay) {
			// The flag makes the circle swap run only once.
			isDangerDisplay = true;
			DangerTextureDisplayMethod ();
		}
	}
	
	public void DangerTextureDisplayMethod() {
		redCircle.SetActive (true);
		redCircleBackground.SetActive (true);
		
		greenCircle.SetActive (false);
		greenCircleBackground.SetActive (false);
	
	}
}//End Class
