using UnityEngine;

/// <summary>
/// Splash screen: after 2000 ms it loads the language scene.
/// </summary>
public class Priterex : MonoBehaviour {
	bool timeup;
	// Use this for initialization
	void Start () {
		// Keeps the screen from dimming while the game runs.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		timeup = false;
		System.Threading.Timer time = new System.Threading.Timer(timerCallback, null, 2000, 0);
	}
	
	// Update is called once per frame
	void Update () {
		// The timer fires off the main thread, so the scene is loaded here on the main thread.
		if (timeup) {
			timeup = false;
			Application.LoadLevel ("Language");
		}
	}

	void timerCallback(System.Object state)
	{
		timeup = true;
	}
}
