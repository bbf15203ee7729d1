/*
 * Hands the game's debug text to Unity's console log through a single instance, created on the
 * first GetInstance call.
 */
using UnityEngine;

namespace syraniaLib
{
	/// <summary>
	/// Debug output of the game.
	/// </summary>
	public class SDebug
	{
		private static SDebug m_instance;

		private SDebug()
		{
		}

		public static SDebug GetInstance()
		{
			if(m_instance == null)
			{
				m_instance = new SDebug();
			}
			return m_instance;
		}

		public void Write(string text)
		{
			Debug.Log(text);
		}
	}
}
