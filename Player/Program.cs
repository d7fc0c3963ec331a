/*
 * Parses --save and an optional script path, then passes each line from the script or standard
 * input to Boot.Run until the input ends or Run returns false.
 */
using System;
using System.IO;

public static class Program
{
	public static int Main(string[] args)
	{
		string save = null;
		string script = null;
		for (int i = 0; i < args.Length; i++)
		{
			if (args[i] == "--save" && i + 1 < args.Length) save = args[++i];
			else script = args[i];
		}
		TextReader input = script != null ? new StreamReader(script) : Console.In;
		Boot.Begin(save ?? Path.Combine(Path.GetTempPath(), "game-save"));
		string line;
		while ((line = input.ReadLine()) != null && Boot.Run(line))
		{
		}
		return 0;
	}
}
