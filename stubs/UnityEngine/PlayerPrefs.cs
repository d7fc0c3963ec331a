// Stand-in for the Unity engine (UnityEngine): PlayerPrefs, kept in PlayerPrefs.json in the folder the start sets.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		class Store
		{
			public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();

			public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
		}

		static Store _store;

		// Where PlayerPrefs.json is kept; null keeps the values in memory only.
		public static string folder;

		static Store Data
		{
			get
			{
				if (_store == null)
				{
					string file = FilePath();
					_store = file != null && File.Exists(file) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(file)) : new Store();
				}
				return _store;
			}
		}

		static string FilePath()
		{
			return folder == null ? null : Path.Combine(folder, "PlayerPrefs.json");
		}

		public static int GetInt(string key)
		{
			return Data.ints.TryGetValue(key, out int value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			Data.strings.Remove(key);
			Data.ints[key] = value;
			// Each Set call writes PlayerPrefs.json at once. Unity writes only on Save or when the
			// application quits.
			Save();
		}

		public static string GetString(string key)
		{
			return Data.strings.TryGetValue(key, out string value) ? value : string.Empty;
		}

		public static void SetString(string key, string value)
		{
			Data.ints.Remove(key);
			Data.strings[key] = value;
			Save();
		}

		public static void Save()
		{
			string file = FilePath();
			if (file != null)
			{
				Directory.CreateDirectory(folder);
				File.WriteAllText(file, JsonSerializer.Serialize(Data));
			}
		}
	}
}
