// The host program: `dotnet run --project example -- SCENE` starts the game at SCENE (MainMenu by default) and
// reads commands from standard input. PlayerPrefs live in playerprefs.txt in the working directory (GAME_PREFS overrides).
using System;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		PlayerPrefs.FilePath = Environment.GetEnvironmentVariable("GAME_PREFS") ?? "playerprefs.txt";
		Host.Start(args.Length > 0 ? args[0] : "MainMenu");
		Host.Run(Console.In);
	}
}
