// Stand-in for the Unity engine (UnityEngine): Application (the Android player), Screen (720 x 480), Time, Debug, Handheld, QualitySettings and the attributes the game uses.
using System;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		OSXEditor = 0,
		WindowsEditor = 7,
		IPhonePlayer = 8,
		Android = 11
	}

	public enum FullScreenMovieControlMode
	{
		CancelOnInput
	}

	public static class Application
	{
		public static int targetFrameRate = -1;

		public static RuntimePlatform platform
		{
			get { return RuntimePlatform.Android; }
		}

		// Takes effect at the end of the frame.
		public static void LoadLevel(int index)
		{
			PlayerLoop.pendingLevel = index;
		}

		/// <summary>
		/// This only prints the address, whereas Unity hands it to the system to open.
		/// </summary>
		public static void OpenURL(string url)
		{
			PlayerLoop.Print("url: " + url);
		}

		public static void Quit()
		{
			PlayerLoop.Print("quit");
			PlayerLoop.QuitRequested = true;
		}
	}

	public static class Screen
	{
		public static int width
		{
			get { return 720; }
		}

		public static int height
		{
			get { return 480; }
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }

		/// <summary>
		/// This is always 1/60 s here, whereas Unity gives the measured duration of the last frame.
		/// </summary>
		public static float deltaTime
		{
			get { return 1f / 60f; }
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			PlayerLoop.Print("log: " + message);
		}

		public static void LogError(object message)
		{
			PlayerLoop.Print("log: " + message);
		}
	}

	public static class Handheld
	{
		public static void PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode)
		{
			PlayerLoop.Print("movie: " + path);
		}
	}

	public static class QualitySettings
	{
		public static int vSyncCount;
	}

	[AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
	public sealed class ContextMenu : Attribute
	{
		public ContextMenu(string itemName)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute
	{
	}
}
