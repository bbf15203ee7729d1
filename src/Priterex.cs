using UnityEngine;

/// <summary>
/// Splash screen: after 2000 ms it loads the language scene.
/// </summary>
public class Priterex : MonoBehaviour {
	bool timeup;
	// Timers are kept in fields: an unreferenced timer can be collected before it fires.
	System.Threading.Timer time;
	// Use this for initialization
	void Start () {
		// Keeps the screen from dimming while the game runs.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		timeup = false;
		time = new System.Threading.Timer(timerCallback, null, 2000, 0);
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
