using System;
using System.IO;

[Serializable]
public class SharedObject
{
	[NonSerialized]
	public static string folder = ".";

	public string data;
	private string _name;

	public static SharedObject getLocal(string name)
	{
		SharedObject so = new SharedObject();
		so._name = name;
		string path = Path.Combine(folder, name + ".json");
		if (File.Exists(path))
			so.data = File.ReadAllText(path);
		return so;
	}

	public virtual void flush()
	{
		File.WriteAllText(Path.Combine(folder, _name + ".json"), data);
	}
}
