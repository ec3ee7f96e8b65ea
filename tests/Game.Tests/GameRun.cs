using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the game from its start, as `dotnet run` does, with the driver's commands; returns what it printed.
public static class GameRun
{
	public static string Start(string commands, GameServerProcess server = null, string prefsFile = null, string deviceId = "test-device")
	{
		Environment.SetEnvironmentVariable("GAME_PREFS", prefsFile ?? NewPrefsFile());
		Environment.SetEnvironmentVariable("GAME_SERVER", server != null ? server.Address : "http://127.0.0.1:" + FreePort() + "/");
		Environment.SetEnvironmentVariable("GAME_DEVICE_ID", deviceId);
		Player.Reset();
		// The same run each time: the game draws with Random.Range, e.g. whether a monkey gets angry on landing.
		UnityEngine.Random.seed = 1;
		StringWriter output = new StringWriter();
		Program.Run(new StringReader(commands), output);
		return output.ToString();
	}

	// A port that nothing listens on.
	public static int FreePort()
	{
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		return port;
	}

	public static string NewPrefsFile() { return Path.Combine(Path.GetTempPath(), "shaman-test-" + Guid.NewGuid() + ".txt"); }

	// From the start to the map select screen, for a new user.
	public const string ToMapSelect = "wait 6\nclick UI/TitleSceneUIManager/TouchScreen\nwait 3\n";
}

// The server stand-in, started for a test on a free port with its own user-data folder.
public sealed class GameServerProcess : IDisposable
{
	readonly Process _process;
	public string Address { get; private set; }
	public string DataFolder { get; private set; }

	public GameServerProcess(string gameAssembly = null, string version = null)
	{
		int port = GameRun.FreePort();
		Address = "http://127.0.0.1:" + port + "/";
		DataFolder = Path.Combine(Path.GetTempPath(), "shaman-server-" + Guid.NewGuid());
		string folder = Path.GetDirectoryName(typeof(GameServerProcess).Assembly.Location);
		ProcessStartInfo start = new ProcessStartInfo("dotnet", "\"" + Path.Combine(folder, "GameServer.dll") + "\" " + port + " \"" + DataFolder + "\"") {
			RedirectStandardOutput = true,
			UseShellExecute = false,
		};
		start.Environment["GAME_ASSEMBLY"] = gameAssembly ?? typeof(Player).Assembly.Location;
		if (version != null) start.Environment["GAME_SERVER_VERSION"] = version;
		_process = Process.Start(start);
		string line;
		while ((line = _process.StandardOutput.ReadLine()) != null && !line.StartsWith("GameServer on")) { }
		new System.Threading.Thread(() => { while (_process.StandardOutput.ReadLine() != null) { } }) { IsBackground = true }.Start();
	}

	public void Dispose()
	{
		if (!_process.HasExited) _process.Kill();
		_process.WaitForExit();
	}
}
