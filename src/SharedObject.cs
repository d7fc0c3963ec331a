/*
 * Persists one string per name as a .json file in PlayerPrefs.folder, read once by getLocal and
 * written back by flush.
 */
using System;
using System.IO;
using UnityEngine;

[Serializable]
public class SharedObject
{
	public string data;
	private string _name;

	public static SharedObject getLocal(string name)
	{
		SharedObject so = new SharedObject();
		so._name = name;
		string path = so.FilePath();
		if (path != null && File.Exists(path))
			so.data = File.ReadAllText(path);
		return so;
	}

	public virtual void flush()
	{
		string path = FilePath();
		if (path != null)
			File.WriteAllText(path, data);
	}

	private string FilePath()
	{
		// With no folder set this returns null, so getLocal leaves data null and flush writes
		// nothing.
		return PlayerPrefs.folder == null ? null : Path.Combine(PlayerPrefs.folder, _name + ".json");
	}
}
