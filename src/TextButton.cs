using UnityEngine;

/// <summary>
/// A button that is only its Text: a label centred on a clickable area of its size.
/// </summary>
public class TextButton : ButtonBase
{
	protected TextMeshBase label;

	public static TextButton CreateNew(float _width, float _height, string _text)
	{
		GameObject g = new GameObject();
		TextButton button = (TextButton)g.AddComponent(typeof(TextButton));
		button.SetupLabel(_width, _height, _text, TextMeshBase.DefaultFont);
		return button;
	}

	protected void SetupLabel(float _width, float _height, string _text, string _font)
	{
		Width = _width;
		Height = _height;
		label = TextMeshBase.CreateNew(_font);
		AddChild(label);
		Text = _text;
	}

	public string Text
	{
		get { return label.Text; }
		set
		{
			label.Text = value;
			// Centred; the label's position is its top-left corner, in front of the button.
			label.transform.localPosition = new Vector3((Width - label.Width) / 2f, (Height + label.Height) / 2f, -0.1f);
		}
	}
}
