// Stand-in for the billing plug-in (in-app purchases): no payment is ever made, so nothing is bought unless a test marks it owned.
using System;
using System.Collections.Generic;

public class Game_IAP
{
	public const string UnlockLines_ID = "unlock_lines";
	public const string BuyLines_ID = "buy_lines";
	public const string BuyPowers_ID = "buy_powers";
	public const string UnlockDesign_ID = "unlock_design";

	private static Game_IAP m_instance;
	private List<string> m_owned = new List<string>();

	private Game_IAP()
	{
	}

	public static Game_IAP GetInstance()
	{
		if(m_instance == null)
		{
			m_instance = new Game_IAP();
		}
		return m_instance;
	}

	/// <summary>
	/// No store is reached, so the purchase is never completed and the callback is not called.
	/// </summary>
	public void Purchase(string id, Action<string> callback)
	{
		Console.WriteLine("IAP: purchase of " + id + " was not completed (no store)");
	}

	/// <summary>
	/// Calls back once for each owned product id.
	/// </summary>
	public void QueryPurchases(Action<string> callback)
	{
		Console.WriteLine("IAP: restoring " + m_owned.Count + " owned product(s)");
		foreach(string id in m_owned.ToArray())
		{
			callback(id);
		}
	}

	/// <summary>
	/// For tests only: marks a product as owned, so QueryPurchases reports it.
	/// </summary>
	public void SetOwned(string id)
	{
		if(!m_owned.Contains(id))
			m_owned.Add(id);
	}
}
