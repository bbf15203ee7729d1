/*
 * Lazily created singleton holding fixed game constants, 5 pages and 60 levels, set once in the
 * private constructor and exposed read-only.
 */
using UnityEngine;

/// <summary>
/// Config.
/// </summary>
public class Config 
{
	private int m_NoOfPages,m_NoOfLevels;
	private static Config m_instance;

	private Config()
	{
		m_NoOfPages = 5;
		m_NoOfLevels = 60;
	}

	public static Config GetInstance()
	{
		if(m_instance == null)
		{
			m_instance = new Config();
		}
		return m_instance;
	}

	public int NoOfPages { get { return m_NoOfPages; } }
	public int NoOfLevels { get { return m_NoOfLevels; } }
}
