/*
 * Turns each line of standard input into engine calls: taps, waits measured in whole frames,
 * slider values, trigger messages, SendMessage calls, scene loads, and printed reports of the last
 * frame's drawing or of one object's place. Start has to run before any Command, because it
 * registers the scene builders that Load looks up and sizes the screen that taps are measured on.
 * A command with missing or unparsable words, or one that names no object in the scene, prints a
 * skipped line, and input goes on. PlayerPrefs reach their file only once input ends.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: it does the engine's part on the stand-in. It builds the scenes, opens new_menu on a
/// 1024x768 screen and runs the commands read from standard input, one a line, at 60 frames a second.
/// </summary>
public static class Program
{
	private const float FrameTime = 1f / 60f;

	public static void Main()
	{
		Start();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Command(line);
		}
		// The engine saves PlayerPrefs on quit.
		PlayerPrefs.Save();
	}

	public static void Start()
	{
		Scenes.Register();
		Screen.width = 1024;
		Screen.height = 768;
		Engine.Load("new_menu");
	}

	public static void Command(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch (words.FirstOrDefault())
			{
				case null:
					break;
				case "tap":
					Engine.Tap(Number(words[1]), Number(words[2]));
					Engine.Frame(FrameTime);
					break;
				case "wait":
					// The wait is rounded to whole 1/60 s frames, with at least one: "wait 0.1"
					// gives 6 frames, and "wait 0" rounds to 0 but still runs 1, which is enough
					// to wake a scene that was just loaded.
					for (int frames = Math.Max(1, (int)Math.Round(Number(words[1]) / FrameTime)); frames > 0; frames--)
					{
						Engine.Frame(FrameTime);
					}
					break;
				case "slider":
					Engine.Objects.Select(o => o.GetComponent<Slider>()).First(s => s != null).value = Number(words[1]);
					break;
				case "enter":
				case "stay":
				case "exit":
					// The words enter, stay and exit become OnTriggerEnter, OnTriggerStay and
					// OnTriggerExit.
					string message = "OnTrigger" + char.ToUpper(words[0][0]) + words[0].Substring(1);
					Engine.Trigger(Find(words[1]), message, Find(words[2]).GetComponent<Collider>());
					break;
				case "send":
					Find(words[1]).SendMessage(words[2]);
					break;
				case "load":
					Engine.Load(string.Join(" ", words.Skip(1)));
					break;
				case "show":
					Console.WriteLine("scene " + Engine.scene + ", fog " + (RenderSettings.fog ? "on" : "off"));
					foreach (var drawing in Engine.drawn)
					{
						Console.WriteLine(drawing.kind + " \"" + drawing.text + "\" at " + drawing.rect);
					}
					break;
				case "where":
					GameObject found = Find(words[1]);
					Transform parent = found.transform.parent;
					Console.WriteLine(found.name + " at " + found.transform.position + ", parent " + (parent == null ? "none" : parent.name)
						+ (found.activeSelf ? ", active" : ", inactive"));
					break;
				default:
					Console.WriteLine("unknown command: " + line);
					break;
			}
		}
		catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is InvalidOperationException)
		{
			Console.WriteLine("skipped: " + line + " (" + e.Message + ")");
		}
	}

	private static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

	private static GameObject Find(string name) =>
		Engine.Objects.FirstOrDefault(o => o.name == name) ?? throw new InvalidOperationException("no object " + name + " here");
}
