using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Plays the host's part: builds the level named on the command line (0 by default) at 1280x720
/// and 30 frames a second, then reads lines from standard input and runs frames for them:
/// "key Escape", "click X Y" (origin top left), "touch X Y [SECONDS]" (origin bottom left),
/// "wait SECONDS", and an empty line for one frame. After each line it prints the log since the
/// last one and what the last frame drew.
/// </summary>
public static class Program
{
	const int FramesPerSecond = 30;

	public static void Main(string[] args)
	{
		Host.SetScreen(1280, 720, FramesPerSecond);
		Scenes.Register();
		Host.Load(args.Length > 0 ? int.Parse(args[0]) : 0);
		Host.Frame();
		Print();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			string command = word.Length > 0 ? word[0] : "";
			float Number(int i) { return float.Parse(word[i], CultureInfo.InvariantCulture); }
			int frames = 1;
			if (command == "key")
				Host.SetKey(Enum.Parse<KeyCode>(word[1]));
			else if (command == "click")
				Host.SetClick(Number(1), Number(2));
			else if (command == "wait")
				frames = (int)Math.Round(Number(1) * FramesPerSecond);
			else if (command == "touch" && word.Length > 3)
				frames = Math.Max(1, (int)Math.Round(Number(3) * FramesPerSecond));
			else if (command != "" && command != "touch")
			{
				Console.WriteLine("? key NAME | click X Y | touch X Y [SECONDS] | wait SECONDS | empty line");
				continue;
			}
			for (int i = 0; i < frames; i++)
			{
				if (command == "touch")
					Host.SetTouches(new Vector2(Number(1), Number(2)));
				Host.Frame();
			}
			Print();
		}
	}

	static void Print()
	{
		foreach (string entry in Host.Log)
			Console.WriteLine("log: " + entry);
		Host.Log.Clear();
		foreach (GUIEntry entry in Host.Gui)
			Console.WriteLine("gui: " + entry);
		Console.WriteLine();
	}
}
