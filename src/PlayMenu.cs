/*
 * Mode selection screen reached from the main menu. Escape or Back return there. Each mode handler
 * plays a click, resets the three mode buttons with ZeroButtons, highlights the pressed one and
 * loads that mode's scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayMenu : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Audio.GetInstance().PlaySoundTrack(Audio.SoundTracks.Menu);
	}
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape))
			Application.LoadLevel ("MainMenu");
	}

	public void HandleOriginal()
	{
		Audio.GetInstance().PlaySFX(Audio.SFX.Button);
		ZeroButtons ();
		GameObject.Find ("Original").GetComponent<Image>().sprite = Resources.Load<Sprite>("original");
		// Original and Challenge switch to the gameplay soundtrack before leaving; Design keeps
		// the menu track.
		Audio.GetInstance().PlaySoundTrack(Audio.SoundTracks.Gameplay);
		Application.LoadLevel ("LevelSelect");
	}
	
	public void HandleChallenge()
	{
		Audio.GetInstance().PlaySFX(Audio.SFX.Button);
		ZeroButtons ();
		GameObject.Find ("Challenge").GetComponent<Image>().sprite = Resources.Load<Sprite>("challenge");
		Audio.GetInstance().PlaySoundTrack(Audio.SoundTracks.Gameplay);
		Application.LoadLevel ("ChallengeSelect");
	}
	
	public void HandleDesign()
	{
		Audio.GetInstance().PlaySFX(Audio.SFX.Button);
		ZeroButtons ();
		GameObject.Find ("Design").GetComponent<Image>().sprite = Resources.Load<Sprite>("design");
		Application.LoadLevel ("Editor");
	}
	public void Back()
	{
		Audio.GetInstance().PlaySFX(Audio.SFX.Button);
		Application.LoadLevel ("MainMenu");
	}

	/// <summary>
	/// The idle sprites end in 0 and are loaded from Resources on every call.
	/// </summary>
	void ZeroButtons()
	{
		GameObject.Find ("Original").GetComponent<Image>().sprite = Resources.Load<Sprite>("original0");
		GameObject.Find ("Challenge").GetComponent<Image>().sprite = Resources.Load<Sprite>("challenge0");
		GameObject.Find ("Design").GetComponent<Image>().sprite = Resources.Load<Sprite>("design0");
	}
}
