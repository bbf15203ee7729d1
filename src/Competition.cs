using UnityEngine;

/// <summary>
/// Competition is the class in charge of the competition scene !
/// link the buttons in the UI to the core
/// </summary>
public class Competition : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Escape is also what Unity reports for the Android back button, so the device back key
		// returns to the main menu too.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("MainMenu");
		}
	}

	/// <summary>
	/// Goes back to the main menu scene
	/// Plays the button sound
	/// </summary>
	public void Back()
	{
		Audio.GetInstance().PlaySFX(Audio.SFX.Button);
		Application.LoadLevel("MainMenu");
	}
	
	/// <summary>
	/// Button event on having clicked on the Leaderboard button
	/// </summary>
	public void onLeaderboardClick()
	{
		Audio.GetInstance().PlaySFX(Audio.SFX.Button);
		// Both buttons are reset to their "0" sprites first, so only the button just clicked shows
		// its own sprite afterwards.
		ZeroButtons();
		GameObject.Find("Leaderboard").GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("Leaderboard");
		LMGameSocial.GetInstance().ShowLeaderboardUI();
	}
	
	/// <summary>
	/// Button event on having clicked on the achievements button
	/// </summary>
	public void onAchievementsClick()
	{
		Audio.GetInstance().PlaySFX(Audio.SFX.Button);
		ZeroButtons();
		GameObject.Find("Achievements").GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("Achievements");
		LMGameSocial.GetInstance().ShowAchievementsUI();
	}
	
	/// <summary>
	/// Helping function. Zero's all the buttons from being pressed.
	/// This functions let's the user decide between the two buttons 
	/// </summary>
	private void ZeroButtons()
	{
		// Sprites are loaded by name from a Resources folder. The "0" suffix names the look of a
		// button that is not selected.
		GameObject.Find("Leaderboard").GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("Leaderboard0");
		GameObject.Find("Achievements").GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("Achievements0");
	}
}
