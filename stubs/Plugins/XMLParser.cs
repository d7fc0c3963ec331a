// Stand-in for the lightweight XML parser plug-in (XMLParser, its XML node and XMLNodeList), parsing with System.Xml.
using System;
using System.Xml;

[Serializable]
public class XMLParser
{
	public virtual XML Parse(string content)
	{
		XmlDocument doc = new XmlDocument();
		doc.LoadXml(content);
		return new XML(doc);
	}
}

[Serializable]
public class XMLNodeList : UnityScript.Lang.Array
{
}

[Serializable]
public class XML
{
	private XmlNode _node;

	public XML(XmlNode node)
	{
		_node = node;
	}

	public virtual string GetValue(string path)
	{
		return Find(path) as string;
	}

	public virtual XMLNodeList GetNodeList(string path)
	{
		return Find(path) as XMLNodeList ?? new XMLNodeList();
	}

	private object Find(string path)
	{
		object current = this;
		foreach (string bit in path.Split('>'))
		{
			if (current is XMLNodeList list)
			{
				current = list[int.Parse(bit)];
			}
			else if (current is XML xml)
			{
				current = xml.Child(bit);
			}
			else
			{
				return null;
			}
		}
		return current;
	}

	private object Child(string name)
	{
		if (name.StartsWith("@"))
		{
			return _node.Attributes[name.Substring(1)]?.Value;
		}
		XMLNodeList list = new XMLNodeList();
		foreach (XmlNode child in _node.ChildNodes)
		{
			if (child.Name == name)
			{
				list.push(new XML(child));
			}
		}
		return list.length > 0 ? list : null;
	}
}
