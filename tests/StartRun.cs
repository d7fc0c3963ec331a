using System;
using System.Diagnostics;
using System.IO;
using System.Collections.Generic;
using System.Linq;

// Runs the start as a player would: a fresh process fed commands, its printed lines returned.
public static class StartRun
{
	public static string NewSave()
	{
		string dir = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		return dir;
	}

	public static string Run(string save, params string[] commands)
	{
		ProcessStartInfo info = new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "Player.dll") + "\" --save \"" + save + "\"")
		{
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
			UseShellExecute = false,
			WorkingDirectory = typeof(StartRun).Assembly.GetCustomAttributes(typeof(System.Reflection.AssemblyMetadataAttribute), false)
				.Cast<System.Reflection.AssemblyMetadataAttribute>().First(a => a.Key == "Root").Value
		};
		using Process p = Process.Start(info);
		p.StandardInput.WriteLine(string.Join("\n", commands));
		p.StandardInput.WriteLine("quit");
		p.StandardInput.Close();
		string output = p.StandardOutput.ReadToEnd();
		p.WaitForExit();
		return output;
	}
}

// Progress written by the game's own save code, for runs that begin further on.
public static class SavedProgress
{
	// Also held by tests that run the game inside this process, which share these statics.
	public static readonly object gate = new object();

	public static string Write(Action<MetaGameProgress> setup)
	{
		lock (gate)
		{
			string dir = StartRun.NewSave();
			UnityEngine.PlayerPrefs.folder = dir;
			if (JukeBox.getInstance() == null) new JukeBox();
			MetaGameProgress progress = new MetaGameProgress();
			progress.clear();
			setup(progress);
			progress.saveToLocal();
			return dir;
		}
	}
}

// What a start printed, cut after each `look`: part i holds what happened since look i-1, then what look i showed.
public static class Looks
{
	public static List<string[]> Parts(string output)
	{
		List<string[]> parts = new List<string[]>();
		List<string> part = new List<string>();
		string previous = "";
		foreach (string line in output.Replace("\r", "").Split('\n'))
		{
			bool shown = line.StartsWith("tappable: ") || line.StartsWith("text: ");
			bool previousShown = previous.StartsWith("tappable: ") || previous.StartsWith("text: ");
			if (previousShown && (!shown || previous.StartsWith("text: ") && line.StartsWith("tappable: ")))
			{
				parts.Add(part.ToArray());
				part = new List<string>();
			}
			previous = line;
			part.Add(line);
		}
		parts.Add(part.ToArray());
		return parts;
	}
}

// Paths a player takes from the title, and the save most runs begin from.
public static class Route
{
	// Title → toss launch screen → pause → home → "Quit To Main Menu?" yes → crossroad.
	public static readonly string[] toCrossroad = { "frames 150", "tap startBtn", "frames 220", "tap pauseBtn", "frames 30", "tap homeBtn", "frames 40", "tap yesBtn", "frames 150" };

	// Title → a toss run fired at once → its end screen.
	public static readonly string[] toEndOfRun = { "frames 150", "tap startBtn", "frames 220", "tap 600 300", "frames 2", "tap 600 300", "frames 2400" };

	public static string FromCrossroad(string save, params string[] commands)
	{
		return StartRun.Run(save, toCrossroad.Concat(commands).ToArray());
	}

	public static string Dummy()
	{
		return SavedProgress.Write(p => p.DEBUGDummyValues());
	}
}
