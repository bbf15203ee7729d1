using UnityEngine;

/// <summary>
/// Oversees all GPG functions. 
/// Checks for achievements and score posts
/// </summary>
public class LMGameSocial 
{
	private static LMGameSocial m_instance;
	
	/// <summary>
	/// Building this also creates the GameSocial instance.
	/// </summary>
	private LMGameSocial()
	{
		GameSocial.GetInstance();
	}
	
	public static LMGameSocial GetInstance()
	{
		if(m_instance == null)
		{
			m_instance = new LMGameSocial();
		}
		return m_instance;
	}

	/// <summary>
	/// Starts the authentication process against GPG
	/// </summary>
	public void Authenticate()
	{
		GameSocial.GetInstance().Authenticate();
	}
	
	public void CheckScoreAchievements()
	{
		// Counts the levels scored LevelScore.Three.
		int StarsCount = 0;
		foreach(LevelScore SC in SaveFile.GetInstance().SaveObj.Scores)
		{
			if(SC == LevelScore.Three)
			{
				StarsCount++;
			}
		}

		// Each threshold is checked on its own, so every lower achievement is sent again on each
		// call. With 12 such levels, the 1, 5 and 10 achievements are all sent.
		if(StarsCount >= 1)
			GameSocial.GetInstance().UnlockAchievement("ACHIEVEMENT_ID_COLLECT_1", AchievementCallback);
		if(StarsCount >= 5)
			GameSocial.GetInstance().UnlockAchievement("ACHIEVEMENT_ID_COLLECT_5", AchievementCallback);
		if(StarsCount >= 10)
			GameSocial.GetInstance().UnlockAchievement("ACHIEVEMENT_ID_COLLECT_10", AchievementCallback);
		if(StarsCount >= 50)
			GameSocial.GetInstance().UnlockAchievement("ACHIEVEMENT_ID_COLLECT_50",AchievementCallback);

		// The current count is posted on every call, whatever it is.
		GameSocial.GetInstance().PostScoreLeaderboard(StarsCount,"LEADERBOARD_ID_COLLECTED_LINES",ScoreCallback);
	}
	
	/// <summary>
	/// Unlock the power use achievement
	/// </summary>
	public void UnlockPowerAchievement()
	{
		GameSocial.GetInstance().UnlockAchievement("ACHIEVEMENT_ID_NEW_ACTION", AchievementCallback);
	}
	
	/// <summary>
	/// Achievments the callback.
	/// </summary>
	/// <param name="res">Res.</param>
	private void AchievementCallback(bool res)
	{
		// The result is only logged; a failed unlock is not retried here.
		if(res == true)
		{
			Debug.Log("Achievement reproted");
		}
		else
		{
			Debug.Log("Error: Achievement was not reproted");
		}
	}
	
	/// <summary>
	/// Scores the callback.
	/// </summary>
	/// <param name="res">Res.</param>
	private void ScoreCallback(bool res)
	{}

	/// <summary>
	/// Shows the leaderboard.
	/// </summary>
	public void ShowLeaderboardUI()
	{
		GameSocial.GetInstance().ShowLeaderboardUI();
	}

	/// <summary>
	/// Shows the achievements.
	/// </summary>
	public void ShowAchievementsUI()
	{
		GameSocial.GetInstance().ShowAchievementsUI();
	}
}
