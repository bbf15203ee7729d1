/// <summary>
/// What the next play scene plays, the result of the last play and the chosen language, handed
/// from scene to scene.
/// </summary>
public class PlayData
{
	/// <summary>
	/// Legacy levels are the built-in S1..S60; Serialized levels are read from .penx files.
	/// </summary>
	public enum LevelType
	{
		Legacy,
		Serialized
	}

	public enum Lang
	{
		en,
		de,
		es,
		it,
		fr
	}

	private static PlayData m_instance;

	public LevelType nextLevelType;
	public int nextLevelId;
	public Level nextLevel;
	public ScoreContainer LastScore;
	public Lang GameLanguage;

	private PlayData()
	{
	}

	public static PlayData GetInstance()
	{
		if(m_instance == null)
		{
			m_instance = new PlayData();
		}
		return m_instance;
	}
}
