using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// The game's texts by key and its fonts by name.
/// The text table is the embedded resource Text.txt: one entry a line, "key&lt;TAB&gt;text", where
/// "\n" in the text stands for a line break; lines without a tab are skipped.
/// </summary>
public class TextManager
{
	private static TextManager textManager;

	private Dictionary<string, string> texts = new Dictionary<string, string>();
	private Dictionary<string, Font> fonts = new Dictionary<string, Font>();

	public static TextManager getTextManager()
	{
		if (textManager == null) textManager = new TextManager();
		return textManager;
	}

	private TextManager()
	{
		using (Stream stream = typeof(TextManager).Assembly.GetManifestResourceStream("Text.txt"))
		using (StreamReader reader = new StreamReader(stream))
		{
			string line;
			while ((line = reader.ReadLine()) != null)
			{
				int tab = line.IndexOf('\t');
				if (tab < 0) continue;
				texts[line.Substring(0, tab)] = line.Substring(tab + 1).Replace("\\n", "\n");
			}
		}
	}

	/// <summary>The text for the key; a key missing from the table gives the key itself.</summary>
	public string GetText(string _key)
	{
		string text;
		if (texts.TryGetValue(_key, out text)) return text;
		return _key;
	}

	public Font GetFontDo(string _fontName)
	{
		Font font;
		if (!fonts.TryGetValue(_fontName, out font))
		{
			font = new Font(_fontName);
			fonts[_fontName] = font;
		}
		return font;
	}
}
