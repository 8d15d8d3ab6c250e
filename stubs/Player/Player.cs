// The player: a small console program that stands in for the engine's player. It does the
// engine's part and no more: it adds the game's start component to a new GameObject, registers
// the game's web server stand-in for its host, runs frames, and reads commands from standard
// input, one a line:
//   click TEXT   mouse down and up on the visible button whose label reads TEXT
//                (or the OnGUI button with that text)
//   type TEXT    types TEXT into the next OnGUI text or password field, in drawing order,
//                in place of what it held
//   key NAME     presses a key (for example: key Return)
//   wait S       plays S seconds
// After each command it plays half a second of frames and prints the screen as text. End of
// input ends it. --data DIR sets the data folder (default: Data in the working directory).
using System;
using System.IO;
using UnityEngine;

public static class Player
{
	public static int Main(string[] _args)
	{
		for (int i = 0; i + 1 < _args.Length; i++)
		{
			if (_args[i] == "--data") Application.dataPath = Path.GetFullPath(_args[i + 1]);
		}

		new GameWebServer(Application.dataPath + "/WebServer").Register();
		new GameObject("GameStart").AddComponent(typeof(GameStart));
		Engine.Play(0.5f);
		PrintScreen("start");

		string line;
		while ((line = Console.ReadLine()) != null)
		{
			line = line.Trim();
			if (line.Length == 0) continue;
			int space = line.IndexOf(' ');
			string verb = space < 0 ? line : line.Substring(0, space);
			string text = space < 0 ? string.Empty : line.Substring(space + 1);
			switch (verb)
			{
				case "click":
					if (!Engine.Click(text)) Console.WriteLine("(no button reads \"" + text + "\")");
					break;
				case "type":
					Engine.TypeText(text);
					break;
				case "key":
					KeyCode key;
					if (Enum.TryParse(text, true, out key)) Engine.PressKey(key);
					else Console.WriteLine("(no key \"" + text + "\")");
					break;
				case "wait":
					float seconds;
					if (float.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out seconds)) Engine.Play(seconds);
					else Console.WriteLine("(not a number of seconds: \"" + text + "\")");
					break;
				default:
					Console.WriteLine("(unknown command \"" + verb + "\": use click, type, key or wait)");
					break;
			}
			Engine.Play(0.5f);
			PrintScreen(line);
		}
		return 0;
	}

	private static void PrintScreen(string _after)
	{
		Console.WriteLine("=== " + _after);
		foreach (string item in Engine.Screen()) Console.WriteLine("  " + item.Replace("\n", "\n  "));
	}
}
