/*
 * Awake replaces the attached Text with the field for PlayData's current language; en, or any
 * language without a case, keeps the text authored in the scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class UITextLocalization : MonoBehaviour {
	public string German;
	public string French;
	public string Italian;
	public string Spanish;

	void Awake() {
		switch (PlayData.GetInstance().GameLanguage) 
		{
		case PlayData.Lang.de:
			this.gameObject.GetComponent<Text>().text = German;
			break;
		case PlayData.Lang.es:
			this.gameObject.GetComponent<Text>().text = Spanish;
			break;
		case PlayData.Lang.it:
			this.gameObject.GetComponent<Text>().text = Italian;
			break;
		case PlayData.Lang.fr:
			this.gameObject.GetComponent<Text>().text = French;
			break;
		}
	}
	void Update () {
	
	}
}
