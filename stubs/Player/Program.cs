// The host that plays Unity's part: the console program. Reads player.cfg, starts at Splash, runs frames at
// about 60 a second and executes the commands typed on stdin (see Host.Execute).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using UnityEngine;

static class Program
{
	static int Main(string[] args)
	{
		string config = null;
		for (int i = 0; i + 1 < args.Length; i++)
			if (args[i] == "--config") config = args[i + 1];
		config = config ?? (File.Exists("player.cfg") ? "player.cfg" : Path.Combine(AppContext.BaseDirectory, "player.cfg"));
		Dictionary<string, string> settings = new Dictionary<string, string>();
		if (!File.Exists(config))
			Console.WriteLine("no settings file " + config + ", using defaults");
		else
			foreach (string line in File.ReadAllLines(config))
				if (line.Contains("=") && !line.TrimStart().StartsWith("#"))
					settings[line.Substring(0, line.IndexOf('=')).Trim()] = line.Substring(line.IndexOf('=') + 1).Trim();

		Dictionary<string, string> hosts = new Dictionary<string, string>();
		foreach (KeyValuePair<string, string> p in settings)
			if (p.Key.StartsWith("www."))
				hosts[p.Key.Substring(4)] = p.Value;
		string data, screen;
		string[] size = (settings.TryGetValue("screen", out screen) ? screen : "1280x720").Split('x');
		Host.Start(settings.TryGetValue("persistentDataPath", out data) ? data : "data", int.Parse(size[0]), int.Parse(size[1]), hosts);
		Console.WriteLine("data in " + Application.persistentDataPath);

		BlockingCollection<string> commands = new BlockingCollection<string>();
		new Thread(() => {
			string line;
			while ((line = Console.ReadLine()) != null)
				commands.Add(line);
			commands.CompleteAdding();
		}) { IsBackground = true }.Start();

		Host.Load("Splash");
		Host.Frames(1);
		Console.WriteLine(Host.Describe());
		string shown = PlayerLoop.CurrentScene;
		while (!Host.Quitting && !PlayerLoop.QuitRequested)
		{
			string command;
			if (commands.TryTake(out command))
			{
				if (command.Trim().Length == 0) continue;
				Console.WriteLine("> " + command);
				Console.WriteLine(Host.Execute(command));
				shown = PlayerLoop.CurrentScene;
				continue;
			}
			if (commands.IsCompleted) break;
			Host.Frames(1);
			if (shown != PlayerLoop.CurrentScene)
			{
				Host.Settle(shown);
				Console.WriteLine(Host.Describe());
				shown = PlayerLoop.CurrentScene;
			}
			Thread.Sleep(15);
		}
		return 0;
	}
}
