using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

// The scripts keep their state in statics, as in the engine, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the start's commands on its scenes, with a PlayerPrefs file of the tests' own.</summary>
internal static class Game
{
	[ModuleInitializer]
	internal static void Start()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.Combine(Path.GetTempPath(), "train-tests-playerprefs.txt"));
		Program.Start();
	}

	/// <summary>Gives back what the commands printed.</summary>
	internal static string Run(params string[] commands)
	{
		TextWriter console = Console.Out;
		StringWriter printed = new StringWriter();
		Console.SetOut(printed);
		try
		{
			Array.ForEach(commands, Program.Command);
		}
		finally
		{
			Console.SetOut(console);
		}
		return printed.ToString();
	}

	/// <summary>Whether the last frame drew a texture, label or button with this name or text.</summary>
	internal static bool Shows(string text) => Engine.drawn.Any(d => d.text == text);

	internal static GameObject Find(string name) => Engine.Objects.First(o => o.name == name);
}
