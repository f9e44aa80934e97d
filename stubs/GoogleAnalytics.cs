// Stand-in for the analytics plug-in, not the plug-in itself: nothing is sent; a logged screen is printed.
using UnityEngine;

public class GoogleAnalytics : MonoBehaviour
{
	public static GoogleAnalytics instance;

	void Awake() { instance = this; }

	public void LogScreen(string title) { print("LogScreen " + title); }
}
