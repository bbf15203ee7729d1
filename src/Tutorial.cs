using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One-time hint: it is shown only while its Key is unset in settings, and hides after Time
/// milliseconds.
/// </summary>
public class Tutorial : MonoBehaviour {

	public string Key;
	public int Time;

	bool hide;
	// Timers are kept in fields: an unreferenced timer can be collected before it fires.
	System.Threading.Timer time;
	// Use this for initialization
	void Start () {
		if (SettingsFile.GetInstance().GetValue<bool>(Key)) {
			this.gameObject.SetActive(false);
		} else {
			time = new System.Threading.Timer(timerCallback, null, Time, 0);
			// The key is stored as soon as the hint is shown, so the hint never appears again even
			// if it is closed early.
			SettingsFile.GetInstance().settings.Pairs[Key] = true;
			SettingsFile.GetInstance().SaveGameFile();
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (hide)
		{
			this.gameObject.SetActive(false);
		}
	}
	void timerCallback(System.Object state)
	{
		hide = true;
	}
}
