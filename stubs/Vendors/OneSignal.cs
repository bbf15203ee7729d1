// Stand-in for OneSignal push notifications: keeps the handler; the host delivers notifications with Deliver.
using System.Collections.Generic;

public class OneSignal
{
	public delegate void NotificationReceived(string message, Dictionary<string, object> additionalData, bool isActive);

	private static NotificationReceived m_handler;

	public static void Init(string appId, string googleProjectNumber, NotificationReceived handler)
	{
		m_handler = handler;
	}

	/// <summary>
	/// Called by the host (or a test) to deliver a notification; does nothing before Init.
	/// </summary>
	public static void Deliver(string message, Dictionary<string, object> additionalData, bool isActive)
	{
		if(m_handler != null)
			m_handler(message, additionalData, isActive);
	}
}
