// Stand-in for the Unity engine (UnityEngine): Resources, the asset database: prefabs made by the start, providers for imported assets, then files under root.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class Resources
	{
		static readonly Dictionary<string, Object> _prefabs = new Dictionary<string, Object>();
		static readonly Dictionary<Type, Func<string, Object>> _providers = new Dictionary<Type, Func<string, Object>>();
		static readonly Dictionary<string, Object> _cache = new Dictionary<string, Object>();

		// The folder asset files are read from (<path>.wav, .png).
		public static string root;

		// A prefab GameObject leaves the scene: it becomes a template that only Instantiate copies.
		public static void RegisterPrefab(string path, Object prefab)
		{
			GameObject go = prefab as GameObject;
			if (prefab is Component c)
			{
				go = c.gameObject;
			}
			go?.RemoveFromScene();
			_prefabs[path] = prefab;
		}

		public static void RegisterProvider(Type type, Func<string, Object> provider)
		{
			_providers[type] = provider;
		}

		public static Object Load(string path)
		{
			return Load(path, typeof(Object));
		}

		public static Object Load(string path, Type systemTypeInstance)
		{
			if (_prefabs.TryGetValue(path, out Object found) && systemTypeInstance.IsInstanceOfType(found))
			{
				return found;
			}
			if (_cache.TryGetValue(path, out found) && systemTypeInstance.IsInstanceOfType(found))
			{
				return found;
			}
			found = null;
			if (_providers.TryGetValue(systemTypeInstance, out Func<string, Object> provider))
			{
				found = provider(path);
			}
			found ??= FromFile(path);
			if (found is null || !systemTypeInstance.IsInstanceOfType(found))
			{
				return null;
			}
			_cache[path] = found;
			return found;
		}

		public static void UnloadAsset(Object assetToUnload)
		{
			foreach (KeyValuePair<string, Object> entry in new List<KeyValuePair<string, Object>>(_cache))
			{
				if (ReferenceEquals(entry.Value, assetToUnload))
				{
					_cache.Remove(entry.Key);
				}
			}
		}

		static Object FromFile(string path)
		{
			if (root == null)
			{
				return null;
			}
			string file = Path.Combine(root, path);
			string name = Path.GetFileName(path);
			if (File.Exists(file + ".wav"))
			{
				return new AudioClip(name, WavLength(File.ReadAllBytes(file + ".wav")));
			}
			if (File.Exists(file + ".png"))
			{
				byte[] png = File.ReadAllBytes(file + ".png");
				// Only the width and height are read from the PNG header, and no pixels are
				// decoded. Unity loads a texture's pixels as well.
				return new Texture2D(BigEndian(png, 16), BigEndian(png, 20)) { name = name };
			}
			return null;
		}

		static int BigEndian(byte[] b, int at)
		{
			return b.Length < at + 4 ? 0 : (b[at] << 24) | (b[at + 1] << 16) | (b[at + 2] << 8) | b[at + 3];
		}

		// Seconds = size of the data chunk / byte rate of the fmt chunk.
		static float WavLength(byte[] b)
		{
			int byteRate = 0;
			int pos = 12;
			while (pos + 8 <= b.Length)
			{
				string id = Encoding.ASCII.GetString(b, pos, 4);
				long size = BitConverter.ToUInt32(b, pos + 4);
				if (id == "fmt " && pos + 20 <= b.Length)
				{
					byteRate = BitConverter.ToInt32(b, pos + 16);
				}
				else if (id == "data")
				{
					return byteRate > 0 ? Math.Min(size, b.Length - pos - 8) / (float)byteRate : 0f;
				}
				pos += 8 + (int)Math.Min(size + (size & 1), b.Length);
			}
			return 0f;
		}
	}
}
