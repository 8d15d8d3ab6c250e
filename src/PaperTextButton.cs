using UnityEngine;

/// <summary>
/// A button on a sheet of paper of its size, with its Text on a label centred on it.
/// </summary>
public class PaperTextButton : TextButton
{
	public int style;

	protected SpriteBase paper;

	public static new PaperTextButton CreateNew(float _width, float _height, string _text)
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
		button.style = _style;

		button.paper = SpriteLoader.GetSpriteLoader().CreateSmallPaperSprite(_width, _height, _style);
		button.AddChild(button.paper);
		button.paper.transform.localPosition = Vector3.zero;

		button.SetupLabel(_width, _height, _text, _font);
		return button;
	}
}
