using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the game from its start, as `dotnet run` does, with the driver's commands; returns what it printed.
public static class GameRun
{
	public static string Start(string commands, string prefsFile = null)
	{
		Environment.SetEnvironmentVariable("GAME_PREFS", prefsFile ?? Path.Combine(Path.GetTempPath(), "shaman-test-" + Guid.NewGuid() + ".txt"));
		Player.Reset();
		StringWriter output = new StringWriter();
		Program.Run(new StringReader(commands), output);
		return output.ToString();
	}
}
