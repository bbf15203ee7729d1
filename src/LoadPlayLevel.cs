using UnityEngine;
using UnityEngine.UI;

public class LoadPlayLevel : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// The label text is the 1-based level number, so level 3 reads Scores[2]. A locked level
	/// cannot be played.
	/// </summary>
	public void HandleIconClick()
	{
		int level = int.Parse(this.GetComponent<Text>().text);
		if (SaveFile.GetInstance().SaveObj.Scores[level - 1] != LevelScore.locked) {
			PlayData.GetInstance().nextLevelType = PlayData.LevelType.Legacy;
			PlayData.GetInstance().nextLevelId = level;
			Audio.GetInstance().PlaySFX(Audio.SFX.LevelSelect);
			Application.LoadLevel("S1");
		}
	}
}
