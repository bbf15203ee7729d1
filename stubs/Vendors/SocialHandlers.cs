// Stand-in for posting to Facebook and Twitter: login is always granted and posts are printed, not sent.
using System;
using System.IO;

public class SocialHandler
{
	private string m_network;
	private bool m_loggedIn;

	protected SocialHandler(string network)
	{
		m_network = network;
	}

	public void login()
	{
		m_loggedIn = true;
		Console.WriteLine(m_network + ": logged in");
	}

	protected void Post(string text)
	{
		Console.WriteLine(m_network + " post: " + text);
	}

	/// <summary>
	/// Succeeds only when logged in and the image file exists.
	/// </summary>
	protected void Post(string text, string imagePath, Action<bool> callback)
	{
		bool ok = m_loggedIn && File.Exists(imagePath);
		Console.WriteLine(m_network + " post: " + text + " [" + imagePath + "] " + (ok ? "sent" : "failed"));
		if(callback != null)
			callback(ok);
	}
}

public class FacebookHandler : SocialHandler
{
	private static FacebookHandler m_instance;

	private FacebookHandler() : base("Facebook")
	{
	}

	public static FacebookHandler GetInstance()
	{
		if(m_instance == null)
		{
			m_instance = new FacebookHandler();
		}
		return m_instance;
	}

	public void FacebookPost(string text)
	{
		Post(text);
	}

	public void FacebookPostImage(string text, string imagePath, Action<bool> callback)
	{
		Post(text, imagePath, callback);
	}
}

public class TwitterHandler : SocialHandler
{
	private static TwitterHandler m_instance;

	private TwitterHandler() : base("Twitter")
	{
	}

	public static TwitterHandler GetInstance()
	{
		if(m_instance == null)
		{
			m_instance = new TwitterHandler();
		}
		return m_instance;
	}

	public void TwitterShare(string text)
	{
		Post(text);
	}

	public void PostImage(string text, string imagePath, Action<bool> callback)
	{
		Post(text, imagePath, callback);
	}
}
