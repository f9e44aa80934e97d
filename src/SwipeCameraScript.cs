/*
 * Moves the player along x: it drifts 0.05 units per frame, reversing direction every 15 seconds,
 * and swipes add 5-unit steps while dragging and a 10-unit step on release, each step checked
 * against -60 and 210 first.
 */
using UnityEngine;

public class SwipeCameraScript : MonoBehaviour {

	public Transform player;

	private Vector2 fp;
	private Vector2 lp;

	private bool isPositionChanged;

	// Use this for initialization
	void Start () {
		isPositionChanged = false;

		// First toggle fires after 15 seconds, then every 15 seconds.
		InvokeRepeating("PositionChangedMethod", 15f, 15f);

	}
	
	// Update is called once per frame
	void Update () {

		if(isPositionChanged == false && player.transform.position.x >= -60 ) {
			player.transform.position += new Vector3(-0.05f,0,0);
		}
		else if(isPositionChanged == true && player.transform.position.x <= 210) {
			player.transform.position += new Vector3(0.05f,0,0);
		}

		foreach(Touch touch in Input.touches)
		{
			if(touch.phase == TouchPhase.Began)
			{
				fp = touch.position;
				lp = touch.position;
			}
			if(touch.phase == TouchPhase.Moved)
			{
				lp = touch.position;

				// A drag of over 90 pixels left of the touch start moves left 5 units on every
				// Moved frame, so long drags keep stepping.
				if((fp.x-lp.x)>90)
				{
						if(player.transform.position.x >= -60) {
							player.transform.position += new Vector3(-5f,0,0);
						}
				}else if((fp.x-lp.x)<-90){
						if(player.transform.position.x <= 210) {
							player.transform.position += new Vector3(5f,0,0);
						}
				}else
				if((fp.y-lp.y)<-40){
				}

			}
			if(touch.phase == TouchPhase.Ended)
			{
				// Uses total travel since Began, so a 100-pixel swipe left adds one 10-unit step
				// after its Moved steps.
				if((fp.x-lp.x)>80)
				{
						if(player.transform.position.x >= -60) {
							player.transform.position += new Vector3(-10f,0,0);
						}
				}else if((fp.x-lp.x)<-80){
						if(player.transform.position.x <= 210) {
							player.transform.position += new Vector3(10f,0,0);
						}
				}else
				if((fp.y-lp.y)<-80){
				}

			}
		}
	}

	void PositionChangedMethod () {
		isPositionChanged = !isPositionChanged;
	}
}
