using UnityEngine;

/// <summary>
/// A button on a sheet of paper of its size, with its Text on a label centred on it.
/// </summary>
public class PaperTextButton : ButtonBase
{
	public int style;

	protected SpriteBase paper;
	protected TextMeshBase label;

	public static PaperTextButton CreateNew(float _width, float _height, string _text)
	{
		return CreateNew(_width, _height, _text, 0);
	}

	public static PaperTextButton CreateNew(float _width, float _height, string _text, int _style)
	{
		return CreateNew(_width, _height, _text, _style, TextMeshBase.DefaultFont);
	}

	public static PaperTextButton CreateNew(float _width, float _height, string _text, int _style, string _font)
	{
		GameObject g = new GameObject();
		PaperTextButton button = (PaperTextButton)g.AddComponent(typeof(PaperTextButton));
		button.Width = _width;
		button.Height = _height;
		button.style = _style;

		button.paper = SpriteLoader.GetSpriteLoader().CreateSmallPaperSprite(_width, _height, _style);
		button.AddChild(button.paper);
		button.paper.transform.localPosition = Vector3.zero;

		button.label = TextMeshBase.CreateNew(_font);
		button.AddChild(button.label);
		button.Text = _text;
		return button;
	}

	public string Text
	{
		get { return label.Text; }
		set
		{
			label.Text = value;
			// Centred; the label's position is its top-left corner, in front of the paper.
			label.transform.localPosition = new Vector3((Width - label.Width) / 2f, (Height + label.Height) / 2f, -0.1f);
		}
	}
}
