using UnityEngine;

/// <summary>
/// Makes the sprites: each is a SpriteBase of the size asked for, in world units, with the name and
/// rectangle of its texture. Textures are never loaded.
/// </summary>
public class SpriteLoader
{
	private static SpriteLoader spriteLoader;

	public static SpriteLoader GetSpriteLoader()
	{
		if (spriteLoader == null)
		{
			spriteLoader = new SpriteLoader();
		}
		return spriteLoader;
	}

	/// <summary>
	/// The whole texture, _pixelWidth by _pixelHeight pixels, shown _width by _height units.
	/// </summary>
	public SpriteBase CreateSprite(string _texture, float _pixelWidth, float _pixelHeight, float _width, float _height)
	{
		return CreateSprite(_texture, new Vector4(0f, 0f, _pixelWidth, _pixelHeight), _width, _height);
	}

	/// <summary>
	/// The part of the texture from (x, y) to (z, w) in pixels.
	/// </summary>
	public SpriteBase CreateSprite(string _texture, Vector4 _rect, float _width, float _height)
	{
		GameObject g = new GameObject();
		SpriteBase sprite = (SpriteBase)g.AddComponent(typeof(SpriteBase));
		sprite.texture = _texture;
		sprite.textureRect = _rect;
		sprite.Width = _width;
		sprite.Height = _height;
		return sprite;
	}

	/// <summary>
	/// The part of the texture stretched to the size with its borders (pixels) kept unstretched;
	/// only drawing would use the borders.
	/// </summary>
	public SpriteBase CreateStretchedBorderedSprite(string _texture, Vector4 _rect, float _width, float _height, int _borderLeft, int _borderRight, int _borderTop, int _borderBottom)
	{
		return CreateSprite(_texture, _rect, _width, _height);
	}

	public SpriteBase CreatePaperSprite(float _width, float _height)
	{
		return CreatePaperSprite(_width, _height, 0);
	}

	public SpriteBase CreatePaperSprite(float _width, float _height, int _style)
	{
		return CreateSprite("paper " + _style, new Vector4(), _width, _height);
	}

	public SpriteBase CreateSmallPaperSprite(float _width, float _height, int _style)
	{
		return CreateSprite("small paper " + _style, new Vector4(), _width, _height);
	}

	/// <summary>
	/// The sprite of that number in the game's sprite sheets.
	/// </summary>
	public SpriteBase GetSpriteFromNumber(int _spriteNumber, float _width, float _height)
	{
		return CreateSprite("sprite " + _spriteNumber, new Vector4(), _width, _height);
	}
}
