/*
 * Runs the language-choice screen, and its Start also does the startup setup: it prepares the save
 * and settings files, creates the audio, purchase, social and push singletons, and builds the list
 * of flag sprites. Next and Prev step a wrapping index through that list, swap the flag and call
 * SetLang, which maps the same index to a PlayData language and a translated hint. Each press
 * shows a pressed arrow, and a one-shot timer later raises resetArrows so that Update restores the
 * idle arrows. proceed moves on to the main menu.
 */
using UnityEngine;
using syraniaLib;
using UnityEngine.UI;

public class LangSelect : MonoBehaviour {
	public Sprite english;
	public Sprite german;
	public Sprite italian;
	public Sprite spanish;
	public Sprite frensch;

	public Sprite NextPage;
	public Sprite NextPage0;
	public Sprite PrevPage;
	public Sprite PrevPage0;


	/// <summary>
	/// The list order must match the cases in SetLang: index 0 english is en, 1 german is de, 2
	/// spanish is es, 3 italian is it and 4 frensch is fr.
	/// </summary>
	System.Collections.Generic.List<Sprite> langs;
	int index;
	/// <summary>
	/// The timer thread sets this flag and Update reads it, so the sprite change itself runs on
	/// Unity's main thread.
	/// </summary>
	bool resetArrows;
	// Timers are kept in fields: an unreferenced timer can be collected before it fires.
	System.Threading.Timer time;

	void Start () {
		SaveFile.GetInstance().CheckGameFile(Config.GetInstance().NoOfLevels);
		SaveFile.GetInstance().SaveGameFile();
		SettingsFile.GetInstance().CheckGameFile();
		Audio.GetInstance();
		Game_IAP.GetInstance();
		TwitterHandler.GetInstance();
		FacebookHandler.GetInstance();
		OneSignal.Init ("ONESIGNAL_APP_ID", "GOOGLE_PROJECT_NUMBER", HandleNotification);
		LMGameSocial.GetInstance();
		LMGameSocial.GetInstance().Authenticate();
		resetArrows = false;

		langs = new System.Collections.Generic.List<Sprite>();
		langs.Add (english);
		langs.Add (german);
		langs.Add (spanish);
		langs.Add (italian);
		langs.Add (frensch);

		// Start does not call SetLang, so GameLanguage keeps whatever PlayData already holds until
		// Next or Prev is pressed.
		index = 0;
	}

	/// <summary>
	/// It is static because it is handed to OneSignal.Init. A LinesGiveAway entry adds its integer
	/// value to the line stock and saves, and an Update entry opens a fixed URL.
	/// </summary>
	static void HandleNotification (string message, System.Collections.Generic.Dictionary<string, object> additionalData, bool isActive)
	{
		foreach (string key in additionalData.Keys) {
			SDebug.GetInstance().Write("Key: " + key);
			if(key == "LinesGiveAway"){
				SDebug.GetInstance().Write("Value: " + additionalData[key].ToString());
				int val = int.Parse(additionalData[key].ToString());
				// The save file is checked before the stock changes and is written right after.
				SaveFile.GetInstance().CheckGameFile(Config.GetInstance().NoOfLevels);
				SaveFile.GetInstance().SaveObj.LineStock += val;
				SaveFile.GetInstance().SaveGameFile();
			}
			if(key == "Update"){
				Application.OpenURL("https://apps.example/android/line-mania");
			}
		}
	}

	// Update is called once per frame
	void Update () {
		if (resetArrows) {
			resetArrows = false;
			GameObject.Find("Left").GetComponent<Image>().sprite = PrevPage0;
			GameObject.Find("Right").GetComponent<Image>().sprite = NextPage0;
		}
	}

	public void Next()
	{
		GameObject.Find ("Right").GetComponent<Image>().sprite = NextPage;
		// A due time of 250 ms with period 0 makes the timer fire once.
		time = new System.Threading.Timer(timerCallback, null, 250, 0);
		// Wraps forward: with five flags, index 4 goes to 0.
		if (index < langs.Count-1) {
			index++;
		} else {
			index = 0;
		}
		GameObject.Find ("Flag").GetComponent<Image>().sprite = langs [index];
		SetLang ();
	}
	public void Prev()
	{
		GameObject.Find ("Left").GetComponent<Image>().sprite = PrevPage;
		time = new System.Threading.Timer(timerCallback, null, 250, 0);
		// Wraps backward: index 0 goes to langs.Count-1, which is 4.
		if (index > 0) {
			index--;
		} else {
			index = langs.Count-1;
		}
		GameObject.Find ("Flag").GetComponent<Image>().sprite = langs [index];
		SetLang ();
	}

	void SetLang()
	{
		switch (index) 
		{
		case 0:
			PlayData.GetInstance().GameLanguage = PlayData.Lang.en;
			GameObject.Find ("Text").GetComponent<Text>().text = "Language setting only affects instructions and game alerts";
			break;
		case 1:
			PlayData.GetInstance().GameLanguage = PlayData.Lang.de;
			GameObject.Find ("Text").GetComponent<Text>().text = "Spracheinstellung nur auf Anweisungen und Warnungen Spiel";
			break;
		case 2:
			PlayData.GetInstance().GameLanguage = PlayData.Lang.es;
			GameObject.Find ("Text").GetComponent<Text>().text = "Cambio de lenguaje solo afecta a las instrucciones y alertas juego";
			break;
		case 3:
			PlayData.GetInstance().GameLanguage = PlayData.Lang.it;
			GameObject.Find ("Text").GetComponent<Text>().text = "Impostazione lingua riguardano solo le istruzioni e gli avvisi di gioco";
			break;
		case 4:
			PlayData.GetInstance().GameLanguage = PlayData.Lang.fr;
			GameObject.Find ("Text").GetComponent<Text>().text = "Réglage de la langue affecte uniquement les instructions et les alertes de jeu";
			break;
		}
	}

	void timerCallback(System.Object state)
	{
		resetArrows = true;
	}

	public void proceed()
	{
		Audio.GetInstance().PlaySFX(Audio.SFX.Button);
		Application.LoadLevel ("MainMenu");
	}
}
