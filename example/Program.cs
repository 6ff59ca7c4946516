using System;
using System.IO;

// Starts the game as Unity would and plays the commands read from standard input, one a line
public static class Program
{
	public static void Main (string[] args)
	{
		// the saved progress goes to the given file, else to a fresh one removed at the end
		string prefs = args.Length > 0 ? args [0] : Path.Combine (Path.GetTempPath (), Path.GetRandomFileName ());
		Scenes.Boot (prefs);
		string line;
		while ((line = Console.ReadLine ()) != null) {
			line = line.Trim ();
			if (line.Length == 0 || line.StartsWith ("#"))
				continue;
			Console.WriteLine ("> " + line);
			Console.WriteLine (Commands.Run (line));
		}
		if (args.Length == 0)
			File.Delete (prefs);
	}
}
