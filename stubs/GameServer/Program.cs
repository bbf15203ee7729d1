// Stand-in for the game's web server (date for the daily bonus, level downloads, level uploads), listening on 127.0.0.1 only.
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

string url = "http://127.0.0.1:5080";
string levels = "levels";
for (int i = 0; i + 1 < args.Length; i++)
{
	if (args[i] == "--urls") url = args[++i];
	else if (args[i] == "--levels") levels = args[++i];
}
WebApplication server = GameServer.Start(url, levels);
Console.WriteLine("GameServer listening on " + string.Join(", ", server.Urls) + ", levels in " + Path.GetFullPath(levels));
server.WaitForShutdown();

public static class GameServer
{
	/// <summary>
	/// Starts the server on 127.0.0.1 at the port of url (0 picks a free one; see app.Urls) and returns
	/// once it listens. The levels folder is created if missing. Stop it with StopAsync.
	/// </summary>
	public static WebApplication Start(string url, string levelsFolder)
	{
		string folder = Path.TrimEndingDirectorySeparator(Path.GetFullPath(levelsFolder));
		Directory.CreateDirectory(folder);
		WebApplicationBuilder builder = WebApplication.CreateBuilder();
		builder.Logging.SetMinimumLevel(LogLevel.Warning);
		// Only the port of url is used: the host named in it is ignored, and Kestrel binds to the
		// loopback address.
		builder.WebHost.UseKestrel(k => k.Listen(IPAddress.Loopback, new Uri(url).Port));
		WebApplication app = builder.Build();

		app.MapGet("/{game}/gettime.php", () =>
		{
			DateTime now = DateTime.Now;
			string[] lines = { "time", now.Year.ToString(), now.Month.ToString(), now.Day.ToString(),
				now.Hour.ToString(), now.Minute.ToString(), now.Second.ToString(), now.Day + "-" + now.Month + "-" + now.Year };
			return Results.Text(string.Join("\n", lines) + "\n", "text/plain");
		});

		app.MapGet("/{game}/Levels/{name}", (string name) =>
		{
			string path = Path.GetFullPath(Path.Combine(folder, name));
			if (Path.GetDirectoryName(path) != folder || !File.Exists(path))
				return Results.NotFound();
			return Results.Bytes(File.ReadAllBytes(path), "application/octet-stream");
		});

		app.MapPost("/{game}/unityupload.pl", async (HttpRequest request) =>
		{
			if (!request.HasFormContentType)
				return Results.Text("multipart form expected", "text/plain", null, 400);
			IFormCollection form = await request.ReadFormAsync();
			IFormFile file = form.Files["upfile"];
			string name = Path.GetFileName((string)form["filename"] ?? "");
			if (file == null || name == "" || name == "." || name == "..")
				return Results.Text("filename and upfile are needed", "text/plain", null, 400);
			using (FileStream output = File.Create(Path.Combine(folder, name)))
				await file.CopyToAsync(output);
			return Results.Text("Uploaded " + name + " (" + file.Length + " bytes)", "text/plain");
		});

		app.StartAsync().Wait();
		return app;
	}
}
