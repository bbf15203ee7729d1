// Stand-in for posting to Facebook and Twitter: login is always granted and posts are printed, not sent.
using System;
using System.IO;

public class FacebookHandler
{
	private static FacebookHandler m_instance;
	private bool m_loggedIn;

	public static FacebookHandler GetInstance()
	{
		if(m_instance == null)
		{
			m_instance = new FacebookHandler();
		}
		return m_instance;
	}

	public void login()
	{
		m_loggedIn = true;
		Console.WriteLine("Facebook: logged in");
	}

	public void FacebookPost(string text)
	{
		Console.WriteLine("Facebook post: " + text);
	}

	/// <summary>
	/// Succeeds only when logged in and the image file exists.
	/// </summary>
	public void FacebookPostImage(string text, string imagePath, Action<bool> callback)
	{
		bool ok = m_loggedIn && File.Exists(imagePath);
		Console.WriteLine("Facebook post: " + text + " [" + imagePath + "] " + (ok ? "sent" : "failed"));
		if(callback != null)
			callback(ok);
	}
}

public class TwitterHandler
{
	private static TwitterHandler m_instance;
	private bool m_loggedIn;

	public static TwitterHandler GetInstance()
	{
		if(m_instance == null)
		{
			m_instance = new TwitterHandler();
		}
		return m_instance;
	}

	public void login()
	{
		m_loggedIn = true;
		Console.WriteLine("Twitter: logged in");
	}

	public void TwitterShare(string text)
	{
		Console.WriteLine("Twitter post: " + text);
	}

	/// <summary>
	/// Succeeds only when logged in and the image file exists.
	/// </summary>
	public void PostImage(string text, string imagePath, Action<bool> callback)
	{
		bool ok = m_loggedIn && File.Exists(imagePath);
		Console.WriteLine("Twitter post: " + text + " [" + imagePath + "] " + (ok ? "sent" : "failed"));
		if(callback != null)
			callback(ok);
	}
}
