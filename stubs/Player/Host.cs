// The host that plays Unity's part: settings, the frame loop, typed commands and a text view of the screen.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Debug = UnityEngine.Debug;
using Object = UnityEngine.Object;

public static class Host
{
	/// <summary>Set by the "quit" command.</summary>
	public static bool Quitting { get; private set; }

	/// <summary>
	/// Starts the game afresh, as a new process would: drops every object and the game's singletons, then
	/// applies the settings (data folder, created if missing; screen size; hosts the WWW requests go to).
	/// </summary>
	public static void Start(string dataPath, int width, int height, IDictionary<string, string> hostMap = null)
	{
		foreach (GameObject go in PlayerLoop.Objects.Where(o => o.transform.parent == null).ToList())
			Object.Destroy(go);
		// Every static m_instance field typed as its own class is set to null, which drops
		// singletons such as PlayData's; a Unity player keeps them for the life of the process.
		foreach (Type t in typeof(PlayData).Assembly.GetTypes().Concat(typeof(OneSignal).Assembly.GetTypes()))
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public))
				if (f.Name == "m_instance" && f.FieldType == t)
					f.SetValue(null, null);
		Directory.CreateDirectory(dataPath);
		Application.persistentDataPath = Path.GetFullPath(dataPath);
		Screen.width = width;
		Screen.height = height;
		WWW.HostMap.Clear();
		foreach (KeyValuePair<string, string> p in hostMap ?? new Dictionary<string, string>())
			WWW.HostMap[p.Key] = p.Value;
		Time.timeScale = 1;
		Input.SetMouse(false, Vector3.zero);
		Input.SetTouches();
		Quitting = false;
		PlayerLoop.QuitRequested = false;
		PlayerLoop.SceneBuilder = Scenes.Build;
	}

	public static void Load(string scene) { PlayerLoop.LoadScene(scene); }

	public static void Frames(int n)
	{
		for (int i = 0; i < n; i++)
			PlayerLoop.RunFrame();
	}

	/// <summary>Runs frames for that many seconds of real time, since the game's timers count real time.</summary>
	public static void Wait(double seconds)
	{
		Stopwatch clock = Stopwatch.StartNew();
		do
		{
			PlayerLoop.RunFrame();
			Thread.Sleep(15);
		} while (clock.Elapsed.TotalSeconds < seconds);
	}

	/// <summary>Runs one command, then a frame (and Settle), and describes the screen; errors give one line.</summary>
	public static string Execute(string commandLine)
	{
		string[] a = commandLine.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (a.Length == 0 || a[0] == "show") return Describe();
		string scene = PlayerLoop.CurrentScene;
		try
		{
			string error = Run(a[0], a.Skip(1).ToArray(), commandLine);
			if (error != null) return error;
		}
		catch (IndexOutOfRangeException)
		{
			return "error: " + a[0] + " needs more arguments";
		}
		catch (Exception e)
		{
			return "error: " + e.Message;
		}
		if (Quitting) return "quit";
		Frames(1);
		Settle(scene);
		return Describe();
	}

	/// <summary>After a scene change, runs two frames: the new scene's scripts start, then what they made.</summary>
	public static void Settle(string sceneBefore)
	{
		if (PlayerLoop.CurrentScene != sceneBefore) Frames(2);
	}

	static string Run(string command, string[] a, string line)
	{
		switch (command)
		{
		case "call":
			return Call(a);
		case "key":
			KeyCode key;
			if (!Enum.TryParse(a[0], true, out key)) return "unknown key " + a[0];
			Input.PressKey(key);
			return null;
		case "press":
		case "move":
		case "release":
			Input.SetMouse(command != "release", Pixel(a[0], a[1]));
			return null;
		case "stroke":
			Input.SetMouse(true, Pixel(a[0], a[1]));
			Frames(1);
			Input.SetMouse(true, Pixel(a[2], a[3]));
			Frames(1);
			Input.SetMouse(false, Pixel(a[2], a[3]));
			return null;
		case "touch":
			Input.SetTouches(new Touch { position = Pixel(a[0], a[1]), phase = TouchPhase.Began });
			Frames(1);
			Input.SetTouches(new Touch { position = Pixel(a[2], a[3]), phase = TouchPhase.Moved });
			Frames(1);
			Input.SetTouches(new Touch { position = Pixel(a[2], a[3]), phase = TouchPhase.Ended });
			Frames(1);
			Input.SetTouches();
			return null;
		case "type":
			Text text = FindAny(a[0])?.GetComponent<Text>();
			if (text == null) return "no Text at " + a[0];
			text.text = Regex.Match(line, @"^\s*type\s+\S+\s?(.*)$").Groups[1].Value;
			return null;
		case "trigger":
		case "collide":
			GameObject x = Pick(a[0]), y = Pick(a[1]);
			if (x == null || y == null) return "no active object " + (x == null ? a[0] : a[1]);
			Collider2D cx = x.GetComponent<Collider2D>(), cy = y.GetComponent<Collider2D>();
			if (cx == null || cy == null) return "no collider on " + (cx == null ? a[0] : a[1]);
			// In Unity the physics engine sends these messages when colliders touch; here both
			// objects get them at once, wherever they are, and the Collision2D holds only the
			// other object's collider.
			if (command == "trigger")
			{
				x.SendMessage("OnTriggerEnter2D", cy);
				y.SendMessage("OnTriggerEnter2D", cx);
			}
			else
			{
				x.SendMessage("OnCollisionEnter2D", new Collision2D { collider = cy });
				y.SendMessage("OnCollisionEnter2D", new Collision2D { collider = cx });
			}
			return null;
		case "moveobj":
			GameObject go = Pick(a[0]);
			if (go == null) return "no active object " + a[0];
			Vector3 p = Camera.main.ScreenToWorldPoint(Pixel(a[1], a[2]));
			go.transform.position = new Vector3(p.x, p.y, go.transform.position.z);
			return null;
		case "wait":
			Wait(Number(a[0]));
			return null;
		case "frames":
			Frames((int)Number(a[0]) - 1);
			return null;
		case "notify":
			Dictionary<string, object> data = new Dictionary<string, object>();
			foreach (string kv in a.Where(s => s.Contains("=")))
				data[kv.Substring(0, kv.IndexOf('='))] = kv.Substring(kv.IndexOf('=') + 1);
			try { OneSignal.Deliver(string.Join(" ", a.Where(s => !s.Contains("="))), data, true); }
			catch (Exception e) { Debug.LogException(e); }
			return null;
		case "quit":
			Quitting = true;
			return null;
		default:
			return "unknown command " + command + " (call, key, press, move, release, stroke, touch, type, trigger, collide, moveobj, wait, frames, show, notify, quit)";
		}
	}

	/// <summary>call [path/with/slash] Method [arg]: as a button does, on that object or on the first active script having the method.</summary>
	static string Call(string[] a)
	{
		GameObject target = null;
		if (a.Length > 1 && a[0].Contains("/"))
		{
			target = GameObject.Find(a[0]);
			if (target == null) return "no active object " + a[0];
			a = a.Skip(1).ToArray();
		}
		if (a.Length == 0) return "usage: call [path] Method [arg]";
		string arg = a.Length > 1 ? string.Join(" ", a.Skip(1)) : null;
		IEnumerable<GameObject> objects = target != null ? new[] { target } : PlayerLoop.Objects.Where(o => o.activeInHierarchy);
		// A Unity button calls the listener set on it. Here the first enabled script found with a
		// matching public method is called, and when there are overloads, the one whose parameter
		// count fits the given argument is preferred.
		foreach (MonoBehaviour s in objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).Where(s => s.enabled).ToList())
		{
			MethodInfo m = s.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
				.Where(x => x.Name == a[0] && x.DeclaringType.Assembly != typeof(MonoBehaviour).Assembly && x.GetParameters().Length <= 1)
				.OrderBy(x => x.GetParameters().Length == (arg == null ? 0 : 1) ? 0 : 1).FirstOrDefault();
			if (m == null) continue;
			ParameterInfo[] ps = m.GetParameters();
			if (ps.Length == 1 && arg == null) return a[0] + " needs an argument";
			object[] args = ps.Length == 0 ? new object[0] : new[] { Convert.ChangeType(arg, ps[0].ParameterType, CultureInfo.InvariantCulture) };
			try { m.Invoke(s, args); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
			return null;
		}
		return "no active script has a public " + a[0];
	}

	static double Number(string s) { return double.Parse(s, CultureInfo.InvariantCulture); }

	/// <summary>Screen fractions (origin bottom-left) to pixels.</summary>
	static Vector3 Pixel(string x, string y) { return new Vector3((float)Number(x) * Screen.width, (float)Number(y) * Screen.height, 0); }

	static Vector2 Fraction(Vector3 world)
	{
		Vector3 p = Camera.main.WorldToScreenPoint(world);
		return new Vector2(p.x / Screen.width, p.y / Screen.height);
	}

	/// <summary>By root-based path, inactive objects too.</summary>
	public static GameObject FindAny(string path)
	{
		string[] parts = path.Trim('/').Split(new[] { '/' }, 2);
		return PlayerLoop.Objects.Where(o => o.transform.parent == null && o.name == parts[0])
			.Select(r => parts.Length == 1 ? r.transform : r.transform.Find(parts[1])).FirstOrDefault(t => t != null)?.gameObject;
	}

	/// <summary>
	/// An active object: a path (with '/'), a name (the first such object), name#N (the Nth, from 1)
	/// or item#N (the Nth item, as Describe numbers them).
	/// </summary>
	public static GameObject Pick(string selector)
	{
		if (selector.Contains("/")) return GameObject.Find(selector);
		string[] p = selector.Split('#');
		int n = p.Length > 1 ? int.Parse(p[1]) : 1;
		return PlayerLoop.Objects.Where(o => o.activeInHierarchy && (p[0] == "item" ? o.GetComponent<ItemColl>() != null : o.name == p[0]))
			.Skip(n - 1).FirstOrDefault();
	}

	/// <summary>
	/// The scene, each active object under Canvas that shows something (path [sprite] "text"), and in play
	/// scenes the ball (screen fractions), the lines, the target's edges and the items.
	/// </summary>
	public static string Describe()
	{
		StringBuilder sb = new StringBuilder("scene " + PlayerLoop.CurrentScene + "\n");
		GameObject canvas = GameObject.Find("Canvas");
		if (canvas != null) List(canvas.transform, "Canvas", sb);
		List<GameObject> active = PlayerLoop.Objects.Where(o => o.activeInHierarchy).ToList();
		GameObject ball = active.FirstOrDefault(o => o.name == "ball");
		List<GameObject> items = active.Where(o => o.GetComponent<ItemColl>() != null).ToList();
		int lines = active.Count(o => o.name == "lineDir"), targets = active.Count(o => o.tag == "Target");
		if (Camera.main != null && (ball != null || lines + targets + items.Count > 0))
		{
			sb.Append(ball == null ? "no ball" : "ball " + Fraction(ball.transform.position) + (Time.timeScale == 0 ? " frozen" : ""));
			sb.Append("; lines " + lines + "; target edges " + targets + "; items " + items.Count);
			for (int i = 0; i < items.Count; i++)
				sb.Append(" #" + (i + 1) + " " + items[i].GetComponent<SpriteRenderer>()?.sprite + " " + Fraction(items[i].transform.position));
			sb.Append("\n");
		}
		return sb.ToString().TrimEnd('\n');
	}

	static void List(Transform parent, string path, StringBuilder sb)
	{
		foreach (Transform t in parent)
		{
			if (!t.gameObject.activeSelf || t.name == "Text" && t.childCount == 0 && parent.GetComponent<Image>() != null) continue;
			string p = path + "/" + t.name;
			Image image = t.GetComponent<Image>();
			Text text = t.GetComponent<Text>(), label = image != null ? t.Find("Text")?.GetComponent<Text>() : null;
			if (image != null || text != null)
				sb.Append(p + (image != null ? " [" + image.sprite + "]" : "") + (text != null ? " \"" + text.text + "\"" : "")
					+ (label != null && label.gameObject.activeSelf && label.transform.childCount == 0 ? " Text \"" + label.text + "\"" : "") + "\n");
			List(t, p, sb);
		}
	}
}
