using System;
using System.Diagnostics;
using System.IO;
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
