using System;
using System.Collections.Generic;

/// <summary>
/// A designed level, saved with BinaryFormatter in a .penx file. LineHealth is the health of the
/// player's lines when it is played.
/// </summary>
[Serializable]
public class Level
{
	public string LevelName;
	public string LevelAuthor;
	public string FileName;
	public int GreenLimit;
	public int LineHealth = 4;
	public LevelScore Score;
	public List<DrawItem> DrawItemsList = new List<DrawItem>();
}
