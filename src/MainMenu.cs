/*
 * Main menu screen. Start plays the menu soundtrack and shows the sound icon that matches the mute
 * state, and Escape quits the app. Each navigation handler plays a click, resets the Play, Store
 * and Competition buttons to their idle sprites through ZeroButtons, highlights the pressed one
 * and loads its scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour {
	public Sprite sound;
	public Sprite sound0;
	void Start ()
	{
		Audio.GetInstance().PlaySoundTrack(Audio.SoundTracks.Menu);
		if (Audio.GetInstance().IsMute()) {
			GameObject.Find ("Sound").GetComponent<Image>().sprite = sound0;
		} else {
			GameObject.Find ("Sound").GetComponent<Image>().sprite = sound;
		}
	}
	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape))
			Application.Quit();
	}

	public void onPlayClick()
	{
		Audio.GetInstance ().PlaySFX (Audio.SFX.Button);
		ZeroButtons ();
		GameObject.Find ("Play").GetComponent<Image>().sprite = Resources.Load<Sprite> ("play");
		Application.LoadLevel ("PlayMenu");
	}

	public void onStoreClick ()
	{
		Audio.GetInstance ().PlaySFX (Audio.SFX.Button);
		ZeroButtons ();
		GameObject.Find ("Store").GetComponent<Image>().sprite = Resources.Load<Sprite> ("store");
		Application.LoadLevel ("Store");
	}
	public void onCompetitionClick ()
	{
		Audio.GetInstance ().PlaySFX (Audio.SFX.Button);
		ZeroButtons ();
		GameObject.Find ("Comp").GetComponent<Image>().sprite = Resources.Load<Sprite> ("competition");
		Application.LoadLevel ("Competition");
	}
	public void onHowToPlayClick ()
	{
		Audio.GetInstance ().PlaySFX (Audio.SFX.Button);
		ZeroButtons ();
		GameObject.Find ("htPlay").GetComponent<Image>().sprite = Resources.Load<Sprite> ("howtoplay");
		Application.LoadLevel ("HowToPlay");
	}

	/// <summary>
	/// Toggles mute and swaps the icon so that sound0 stands for muted, matching what Start shows.
	/// </summary>
	public void onMuteClick()
	{
		if (Audio.GetInstance ().IsMute ()) {
			Audio.GetInstance().UnMute();
			GameObject.Find ("Sound").GetComponent<Image>().sprite = sound;
		} else {
			Audio.GetInstance().Mute();
			GameObject.Find ("Sound").GetComponent<Image>().sprite = sound0;
		}
	}

	/// <summary>
	/// Loads the idle sprites, whose names end in 0, from Resources; the highlighted ones use the
	/// same name without the 0.
	/// </summary>
	void ZeroButtons()
	{
		GameObject.Find ("Play").GetComponent<Image>().sprite = Resources.Load<Sprite> ("play0");
		GameObject.Find ("Store").GetComponent<Image>().sprite = Resources.Load<Sprite> ("store0");
		GameObject.Find ("Comp").GetComponent<Image>().sprite = Resources.Load<Sprite> ("competition0");
	}
}
