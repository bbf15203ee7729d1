/*
 * Drives the score screen after a level. Start shows a Chartboost interstitial, saves a screenshot
 * and fills the level, lines and score widgets from PlayData.LastScore; for Legacy levels it also
 * checks score achievements and sends an analytics event. Continue returns to the matching select
 * screen, and Replay reloads the same level. The share handlers post the screenshot, and their
 * callbacks can grant a one-time line bonus per level and service.
 */
using UnityEngine;
using ChartboostSDK;
using UnityEngine.UI;
using UnityEngine.Analytics;

public class ScoreDisplay : MonoBehaviour {
	public Sprite noneScore;
	public Sprite yellowScore;
	public Sprite CyanScore;
	public Sprite PinkScore;
	public Sprite ContinueOn;
	public Sprite ReplayOn;
	public Sprite ContinueOff;
	public Sprite ReplayOff;
	public Sprite FacebookOn;
	public Sprite TwitterOn;

	private const string screenshotFilename = "SS.png";

	// Use this for initialization
	void Start () {
		Chartboost.showInterstitial(CBLocation.Default);

		string lvlNoStr = PlayData.GetInstance().LastScore.playSceneId.ToString ();
		string totalLinesStr = (SaveFile.GetInstance ().SaveObj.LineStock - PlayData.GetInstance().LastScore.bonusLines).ToString();
		string usedLinesStr = PlayData.GetInstance().LastScore.usedLines.ToString();
		string bonusLinesStr = PlayData.GetInstance().LastScore.bonusLines.ToString ();

		// The file is written under this fixed name, and HandleFacebook and HandleTwitter read it
		// back from persistentDataPath.
		Application.CaptureScreenshot(screenshotFilename);

		// These loads replace any sprites assigned in the inspector to the four button fields.
		ReplayOn =  Resources.Load<Sprite>("replay");
		ReplayOff =  Resources.Load<Sprite>("replay0");
		ContinueOn =  Resources.Load<Sprite>("continue");
		ContinueOff = Resources.Load<Sprite>("continue0");

		// Both buttons start idle, and the score switch below lights exactly one of them for the
		// four handled scores.
		GameObject.Find ("Replay").GetComponent<Image>().sprite = ReplayOff;
		GameObject.Find ("Continue").GetComponent<Image>().sprite = ContinueOff;

		// Legacy levels are labelled by number, for example LEVEL 3; other levels show the name
		// from PlayData.nextLevel.
		if (PlayData.GetInstance().nextLevelType == PlayData.LevelType.Legacy) {
			GameObject.Find ("Level").GetComponent<Text>().text = "LEVEL " + lvlNoStr;
		} else {
			GameObject.Find ("Level").GetComponent<Text>().text = PlayData.GetInstance().nextLevel.LevelName;
		}

		GameObject.Find ("Used").GetComponent<Text>().text = "/ X " + usedLinesStr;

		// A none score lights Replay, and One, Two and Three light Continue. Any other value
		// leaves the score image and both buttons unchanged.
		switch (PlayData.GetInstance ().LastScore.Score)
		{
		case LevelScore.none:
			GameObject.Find ("Score").GetComponent<Image>().sprite = noneScore;
			GameObject.Find ("Replay").GetComponent<Image>().sprite = ReplayOn;
			break;
		case LevelScore.One:
			GameObject.Find ("Score").GetComponent<Image>().sprite = yellowScore;
			GameObject.Find ("Continue").GetComponent<Image>().sprite = ContinueOn;
			break;
		case LevelScore.Two:
			GameObject.Find ("Score").GetComponent<Image>().sprite = CyanScore;
			GameObject.Find ("Continue").GetComponent<Image>().sprite = ContinueOn;
			break;
		case LevelScore.Three:
			GameObject.Find ("Score").GetComponent<Image>().sprite = PinkScore;
			GameObject.Find ("Continue").GetComponent<Image>().sprite = ContinueOn;
			break;
		}

		if (PlayData.GetInstance().nextLevelType == PlayData.LevelType.Legacy)
		{
			LMGameSocial.GetInstance().CheckScoreAchievements();

			var args = new System.Collections.Generic.Dictionary<string, object> {{"Score", PlayData.GetInstance().LastScore.Score.ToString()}};
			// The event name carries the level number, such as Level 3, and the score name is its
			// only parameter.
			Analytics.CustomEvent("Level " + PlayData.GetInstance().LastScore.playSceneId.ToString(), args);
		}
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void HandleContinue()
	{
		Audio.GetInstance().PlaySFX(Audio.SFX.Button);
		GameObject.Find ("Continue").GetComponent<Image>().sprite = ContinueOn;
		GameObject.Find ("Replay").GetComponent<Image>().sprite = ReplayOff;

		if (PlayData.GetInstance().nextLevelType == PlayData.LevelType.Legacy)
		{
			Application.LoadLevel ("LevelSelect");
		}
		else
		{
			Application.LoadLevel ("ChallengeSelect");
		}
	}

	public void HandleReplay()
	{
		Audio.GetInstance().PlaySFX(Audio.SFX.Button);
		GameObject.Find ("Replay").GetComponent<Image>().sprite = ReplayOn;
		GameObject.Find ("Continue").GetComponent<Image>().sprite = ContinueOff;

		// nextLevelType is left as it was, so the replay runs the same kind of level.
		PlayData.GetInstance().nextLevelId = PlayData.GetInstance().LastScore.playSceneId;
		Application.LoadLevel ("S1");
	}

	public void HandleFacebook()
	{
		Audio.GetInstance().PlaySFX(Audio.SFX.Button);
		FacebookHandler.GetInstance().login();
		FacebookHandler.GetInstance().FacebookPostImage("My last Score on Line Mania https://apps.example/android/line-mania https://apps.example/ios/line-mania", Application.persistentDataPath + "/" + screenshotFilename, FacebookShareCallback);
	}

	public void HandleTwitter()
	{
		Audio.GetInstance().PlaySFX(Audio.SFX.Button);
		TwitterHandler.GetInstance().login();
		TwitterHandler.GetInstance().PostImage("My last Score on Line Mania https://apps.example/android/line-mania https://apps.example/ios/line-mania", Application.persistentDataPath + "/" + screenshotFilename, TwitterShareCallback);
	}

	void TwitterShareCallback(bool result) {
		if (result) {
			// The 25-line reward applies only to Legacy levels, only while the infinite-lines
			// setting is off, and only if this level has not yet been shared on Twitter. The slot
			// used is playSceneId - 1, so level 3 reads index 2.
			if (PlayData.GetInstance().nextLevelType == PlayData.LevelType.Legacy &&
				!SettingsFile.GetInstance().GetValue<bool>(SettingsFile.KEY_INFLines) &&
			    !SaveFile.GetInstance().SaveObj.TwitterShared[PlayData.GetInstance().LastScore.playSceneId - 1]) {
				// The flag is set before the stock grows and a single save writes both, so a later
				// share of the same level earns nothing.
				SaveFile.GetInstance().SaveObj.TwitterShared[PlayData.GetInstance().LastScore.playSceneId - 1] = true;
				SaveFile.GetInstance().SaveObj.LineStock += 25;
				SaveFile.GetInstance().SaveGameFile();
				// The confirmation appears only when the reward is granted; a successful share
				// that earns nothing shows no message.
				MsgBox.Show("MsgBox");
			}
		} else {
			MsgBox.Show ("MsgBoxErr");
		}
	}

	void FacebookShareCallback(bool result) {
		if (result){
			// The same rules as the Twitter callback apply, tracked in the separate FacebookShared
			// array, so each level can earn the bonus once per service.
			if (PlayData.GetInstance().nextLevelType == PlayData.LevelType.Legacy &&
				!SettingsFile.GetInstance().GetValue<bool>(SettingsFile.KEY_INFLines) &&
				!SaveFile.GetInstance().SaveObj.FacebookShared[PlayData.GetInstance().LastScore.playSceneId - 1]) {
				SaveFile.GetInstance().SaveObj.FacebookShared[PlayData.GetInstance().LastScore.playSceneId - 1] = true;
				SaveFile.GetInstance().SaveObj.LineStock += 25;
				SaveFile.GetInstance().SaveGameFile();
				MsgBox.Show("MsgBox");
			}
		} else {
			MsgBox.Show ("MsgBoxErr");
		}
	}

	public void HandleOk(string name)
	{
		// Hides the message box named by the button's argument, such as MsgBox or MsgBoxErr.
		MsgBox.Hide(name);
	}
}
