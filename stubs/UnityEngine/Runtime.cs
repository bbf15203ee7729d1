// Stand-in for the Unity 5 engine: application, screen, input, time, resources, logging and WWW.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public static class Application
	{
		/// <summary>Set by the host from its settings.</summary>
		public static string persistentDataPath { get; set; } = ".";

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string name) { PlayerLoop.pendingScene = name; }
		public static void Quit() { Debug.Log("Application.Quit"); PlayerLoop.QuitRequested = true; }
		public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }

		/// <summary>Nothing is rendered, so the screenshot is a blank 1x1 PNG.</summary>
		public static void CaptureScreenshot(string filename)
		{
			File.WriteAllBytes(Path.Combine(persistentDataPath, filename), Convert.FromBase64String(
				"iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNk+M9QDwADhgGAWjR9awAAAABJRU5ErkJggg=="));
		}
	}

	public static class SleepTimeout { public const int NeverSleep = -1; }

	public static class Screen
	{
		public static int width { get; set; } = 1280;
		public static int height { get; set; } = 720;
		public static int sleepTimeout { get; set; }
	}

	public static class Time
	{
		public static float timeScale { get; set; } = 1f;
	}

	public enum KeyCode { None, Escape }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>Set by the host for one frame at a time; key presses last one frame.</summary>
	public static class Input
	{
		static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		static Touch[] touches = new Touch[0];
		static bool leftButton;

		public static Vector3 mousePosition { get; set; }
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		public static bool GetMouseButton(int button) { return button == 0 && leftButton; }

		public static void PressKey(KeyCode key) { keysDown.Add(key); }
		public static void SetMouse(bool leftDown, Vector3 position) { leftButton = leftDown; mousePosition = position; }
		public static void SetTouches(params Touch[] current) { touches = current; }
		internal static void EndFrame() { keysDown.Clear(); }
	}

	/// <summary>Art and sound are missing: every load gives a blank asset carrying the name asked for.</summary>
	public static class Resources
	{
		public static T Load<T>(string path) where T : Object, new() { return new T { name = path }; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogException(Exception e) { Console.WriteLine("Exception: " + e); }
	}

	public class WWWForm
	{
		internal readonly MultipartFormDataContent content = new MultipartFormDataContent();
		public void AddField(string fieldName, string value) { content.Add(new StringContent(value), fieldName); }
		public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType)
		{
			ByteArrayContent file = new ByteArrayContent(contents);
			file.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(mimeType);
			content.Add(file, fieldName, fileName);
		}
	}

	/// <summary>
	/// Real HTTP. HostMap, a setting filled by the host, points the hosts named in the game's URLs at
	/// another address (the local server stand-in); other hosts are asked as they are.
	/// </summary>
	public class WWW
	{
		public static readonly Dictionary<string, string> HostMap = new Dictionary<string, string>();
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		readonly Task request;

		public string error { get; private set; }
		public byte[] bytes { get; private set; } = new byte[0];
		public string text { get { return System.Text.Encoding.UTF8.GetString(bytes); } }
		public bool isDone { get { return request.IsCompleted; } }

		public WWW(string url) : this(url, null) { }
		public WWW(string url, WWWForm form) { request = Send(url, form); }

		async Task Send(string url, WWWForm form)
		{
			try
			{
				UriBuilder uri = new UriBuilder(url);
				string target;
				if (HostMap.TryGetValue(uri.Host, out target))
				{
					string[] hostPort = target.Split(':');
					uri.Host = hostPort[0];
					uri.Port = hostPort.Length > 1 ? int.Parse(hostPort[1]) : 80;
				}
				HttpResponseMessage response = form == null ? await client.GetAsync(uri.Uri) : await client.PostAsync(uri.Uri, form.content);
				bytes = await response.Content.ReadAsByteArrayAsync();
				if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
			}
			catch (Exception e)
			{
				error = e.Message;
			}
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text { get; set; } = "";
	}

	public class Image : MonoBehaviour
	{
		public Sprite sprite { get; set; }
	}
}

namespace UnityEngine.Analytics
{
	public enum AnalyticsResult { Ok }

	public static class Analytics
	{
		/// <summary>Each event sent, as "name {key=value, ...}".</summary>
		public static readonly List<string> Sent = new List<string>();

		public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData)
		{
			string entry = customEventName + " {" + string.Join(", ", eventData.Select(p => p.Key + "=" + p.Value)) + "}";
			Sent.Add(entry);
			Debug.Log("Analytics: " + entry);
			return AnalyticsResult.Ok;
		}
	}
}
