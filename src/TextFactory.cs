/*
 * Lazily creates one shared instance whose English language table answers text lookups by id.
 */
using System;

[Serializable]
public class TextFactory
{
	[NonSerialized]
	private static TextFactory _instance;

	public Language language = new Language("en", "English");

	public static TextFactory getinstance()
	{
		if (_instance == null)
			_instance = new TextFactory();
		return _instance;
	}

	public virtual string GetMsg(int id)
	{
		// Ids at or past nbTexts give an empty string instead of a lookup.
		if (id < language.nbTexts)
			return language.GetText(id);
		return string.Empty;
	}
}
