// Stand-in for Google Play Games achievements and leaderboards: keeps unlocked achievements and best scores in memory and prints them.
using System;
using System.Collections.Generic;

public class GameSocial
{
	private static GameSocial m_instance;
	private List<string> m_achievements = new List<string>();
	private Dictionary<string, long> m_scores = new Dictionary<string, long>();

	private GameSocial()
	{
	}

	public static GameSocial GetInstance()
	{
		if(m_instance == null)
		{
			m_instance = new GameSocial();
		}
		return m_instance;
	}

	public void Authenticate()
	{
		Console.WriteLine("GameSocial: signed in");
	}

	public void UnlockAchievement(string id, Action<bool> callback)
	{
		if(!m_achievements.Contains(id))
			m_achievements.Add(id);
		Console.WriteLine("GameSocial: achievement unlocked " + id);
		if(callback != null)
			callback(true);
	}

	/// <summary>
	/// Keeps only the best score posted to each leaderboard.
	/// </summary>
	public void PostScoreLeaderboard(long score, string id, Action<bool> callback)
	{
		long best;
		if(!m_scores.TryGetValue(id, out best) || score > best)
			m_scores[id] = score;
		Console.WriteLine("GameSocial: score " + score + " posted to " + id);
		if(callback != null)
			callback(true);
	}

	public void ShowLeaderboardUI()
	{
		Console.WriteLine("GameSocial: leaderboards");
		foreach(KeyValuePair<string, long> pair in m_scores)
			Console.WriteLine("  " + pair.Key + ": " + pair.Value);
	}

	public void ShowAchievementsUI()
	{
		Console.WriteLine("GameSocial: achievements");
		foreach(string id in m_achievements)
			Console.WriteLine("  " + id);
	}
}
