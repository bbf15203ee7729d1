/*
 * Plain holder for one finished level's result, which the score screen reads back through
 * PlayData.LastScore.
 */
using System.Xml.Serialization;
using UnityEngine;

public class ScoreContainer
{
	public int usedLines;
	public int bonusLines;
	public int playSceneId;
	public LevelScore Score;
	public ScoreContainer(int p_playSceneId, int p_usedLines, int p_bonusLines, LevelScore p_Score)
	{
		usedLines = p_usedLines;
		bonusLines = p_bonusLines;
		Score = p_Score;
		playSceneId = p_playSceneId;
	}
}
