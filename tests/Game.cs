// Drives the start's host in-process with the typed commands, on a save file of its own.
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public sealed class Game
{
	readonly StringWriter log = new StringWriter();
	readonly string save = Path.GetTempFileName();

	/// <summary>Starts the game on a save holding these lines ("KEY\tvalue").</summary>
	public Game(params string[] saved)
	{
		File.WriteAllLines(save, saved);
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", save);
		Console.SetError(log);
		Host.Start();
	}

	/// <summary>Starts the game again on the same save.</summary>
	public void Restart() => Host.Start();

	public string Log => log.ToString();

	/// <summary>Runs typed commands; returns what they printed.</summary>
	public string Run(params string[] lines)
	{
		var output = new StringWriter();
		var commands = new Commands(output);
		foreach (var line in lines) commands.Run(line);
		return output.ToString();
	}

	public string Show(string path) => Commands.Show(Commands.Resolve(path));

	/// <summary>The game threw nothing and every command was understood.</summary>
	public void Clean()
	{
		Assert.DoesNotContain("Exception", Log);
		Assert.DoesNotContain("error:", Log);
	}
}
