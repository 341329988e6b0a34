// The start: builds the splash scene, lets the game ask for "main", runs frames, then reads the
// player's taps as typed commands from standard input (see Commands.cs).
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Host.Start();
		var commands = new Commands(Console.Out);
		string line;
		while ((line = Console.ReadLine()) != null) commands.Run(line);
	}
}

public static class Host
{
	/// <summary>Registers the scenes, loads the splash scene and runs frames until "main" has run a second.</summary>
	public static void Start()
	{
		UnityEngine.Random.InitState(1);
		PlayerPrefs.Reload();
		Engine.RegisterScene("splash", () => new GameObject("splashScreen").AddComponent<splashScreen>());
		Engine.RegisterScene("main", MainScene.Build);
		Engine.Load("splash");
		Engine.Run(1f);
	}
}
