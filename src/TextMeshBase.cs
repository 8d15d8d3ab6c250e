using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A text label: a TextMesh with its renderer. Its local position is the text's top-left corner.
/// Its size is measured from its characters and the point size at the end of its font's name
/// ("fonts/DDCalli_18" is 18 pt): a line is pointSize pixels high, a character half that wide, 30
/// pixels a unit. Setting Width sets a wrap width: the text then breaks at spaces to fit it.
/// </summary>
public class TextMeshBase : DDGameObject
{
	public const string DefaultFont = "fonts/DDCalli_18";
	public const float DefaultPointSize = 18f;

	protected TextMesh textMesh;
	protected string text = string.Empty;
	protected float pointSize = DefaultPointSize;
	// 0 while no width is set: the text then only breaks where it has line breaks.
	protected float wrapWidth;

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		textMesh = (TextMesh)gameObject.AddComponent(typeof(TextMesh));
		gameObject.AddComponent(typeof(MeshRenderer));
	}

	public static TextMeshBase CreateNew()
	{
		return CreateNew(DefaultFont);
	}

	public static TextMeshBase CreateNew(string _font)
	{
		GameObject g = new GameObject();
		TextMeshBase textMeshBase = (TextMeshBase)g.AddComponent(typeof(TextMeshBase));
		textMeshBase.textMesh.font = TextManager.getTextManager().GetFontDo(_font);
		textMeshBase.pointSize = PointSize(_font);
		return textMeshBase;
	}

	protected static float PointSize(string _font)
	{
		int start = _font.Length;
		while (start > 0 && char.IsDigit(_font[start - 1]))
		{
			start--;
		}
		return start < _font.Length ? int.Parse(_font.Substring(start)) : DefaultPointSize;
	}

	/// <summary>
	/// The text as set (null shows nothing); the TextMesh gets it with the wrapping line breaks.
	/// </summary>
	public string Text
	{
		get { return text; }
		set
		{
			text = value ?? string.Empty;
			Layout();
		}
	}

	public Color DefaultColor
	{
		get { return textMesh.color; }
		set { textMesh.color = value; }
	}

	/// <summary>
	/// Reads the width of the widest line; setting it wraps the text to that width.
	/// </summary>
	public override float Width
	{
		set
		{
			wrapWidth = value;
			Layout();
		}
	}

	protected void Layout()
	{
		float charWidth = pointSize * 0.5f / Camera.PixelsPerUnit;
		List<string> lines = new List<string>();
		if (text.Length > 0)
		{
			int maxChars = Mathf.Max(1, Mathf.FloorToInt(wrapWidth / charWidth + 0.001f));
			foreach (string paragraph in text.Split('\n'))
			{
				if (wrapWidth <= 0f)
				{
					lines.Add(paragraph);
					continue;
				}
				string line = string.Empty;
				foreach (string word in paragraph.Split(' '))
				{
					if (line.Length > 0 && line.Length + 1 + word.Length > maxChars)
					{
						lines.Add(line);
						line = word;
					}
					else
					{
						line = line.Length > 0 ? line + " " + word : word;
					}
				}
				lines.Add(line);
			}
		}
		int longest = 0;
		foreach (string line in lines)
		{
			longest = Mathf.Max(longest, line.Length);
		}
		textMesh.text = string.Join("\n", lines.ToArray());
		width = longest * charWidth;
		height = lines.Count * pointSize / Camera.PixelsPerUnit;
	}
}
