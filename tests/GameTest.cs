using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game afresh through the host, with an empty data folder; the server
/// stand-in runs once for the whole run on a free local port.
/// </summary>
public abstract class GameTest : IDisposable
{
	protected static readonly string Data = Path.Combine(Path.GetTempPath(), "linegame-tests-" + Environment.ProcessId);
	protected static readonly string ServerLevels = Data + "-server";
	static Dictionary<string, string> hostMap;

	readonly TextWriter console = Console.Out;
	protected readonly StringWriter Output = new StringWriter();

	protected GameTest()
	{
		if (hostMap == null)
		{
			string server = new Uri(GameServer.Start("http://127.0.0.1:0", ServerLevels).Urls.First()).Authority;
			hostMap = new[] { "priterex.example", "levels.example", "game-server.example" }.ToDictionary(h => h, h => server);
		}
		if (Directory.Exists(Data)) Directory.Delete(Data, true);
		Host.Start(Data, 1280, 720, hostMap);
		Console.SetOut(Output);
	}

	public void Dispose() { Console.SetOut(console); }

	/// <summary>The first start: the language scene creates the save and settings files.</summary>
	protected void Boot() { Load("Language"); }

	protected void Load(string scene)
	{
		Host.Load(scene);
		Host.Frames(2);
	}

	protected string Do(string command) { return Host.Execute(command); }
	protected static string Scene { get { return PlayerLoop.CurrentScene; } }
	protected static SaveObject Save { get { return SaveFile.GetInstance().SaveObj; } }
	protected static GameObject Obj(string path) { return Host.FindAny(path); }
	protected static string TextOf(string path) { return Obj(path).GetComponent<Text>().text; }
	protected static string SpriteOf(string path) { return Obj(path).GetComponent<Image>().sprite.name; }
	protected static bool Shown(string path) { return Obj(path).activeInHierarchy; }

	/// <summary>
	/// Runs frames until the condition holds (a web request, a timer), at most a few seconds, with
	/// garbage collections on the way; then two frames more, so a new scene's scripts have started.
	/// </summary>
	protected static void WaitFor(Func<bool> done, double seconds = 5)
	{
		DateTime end = DateTime.Now.AddSeconds(seconds);
		while (!done() && DateTime.Now < end)
		{
			GC.Collect();
			Host.Wait(0.05);
		}
		Assert.True(done(), "timed out");
		Host.Frames(2);
	}

	/// <summary>The save file as written on disk.</summary>
	protected static SaveObject SavedOnDisk()
	{
		typeof(SaveFile).GetField("m_instance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
		SaveFile.GetInstance().CheckGameFile(Config.GetInstance().NoOfLevels);
		return Save;
	}

	protected static bool Setting(string key) { return SettingsFile.GetInstance().GetValue<bool>(key); }
}
