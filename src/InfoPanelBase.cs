using UnityEngine;

/// <summary>
/// Base of the panels: a background that gives the panel its size, and the PopulatePanel (build),
/// RefreshPanel (update) and PlayerInteract (the interact key) steps that panels override.
/// </summary>
public class InfoPanelBase : DDGameObject
{
	protected TextManager textManager;

	public SpriteBase backGround;
	public RemoveOnEnum RemoveOn = RemoveOnEnum.Never;
	// Set by the interface manager while another pop-up is in front of this one.
	public bool IsBehind;
	public Color TextDefaultColor = Color.black;
	public int tabImageNum;

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		textManager = TextManager.getTextManager();
	}

	protected virtual void PopulatePanel()
	{
	}

	public virtual void RefreshPanel()
	{
	}

	public virtual void PlayerInteract()
	{
	}

	/// <summary>
	/// Replaces the background with the sprite, at the panel's bottom-left corner behind its
	/// contents, and takes its size.
	/// </summary>
	public void SetBackground(SpriteBase _sprite)
	{
		ClearBackground();
		backGround = _sprite;
		AddChild(_sprite);
		_sprite.transform.localPosition = Vector3.zero;
		Width = _sprite.Width;
		Height = _sprite.Height;
	}

	/// <summary>
	/// A bordered sprite stretched to _width by _height; the style is its border in pixels on every side.
	/// </summary>
	public void SetBackground(int _style, string _texture, Vector4 _rect, float _width, float _height)
	{
		SetBackground(SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite(_texture, _rect, _width, _height, _style, _style, _style, _style));
	}

	/// <summary>
	/// Removes the background; the panel keeps its size.
	/// </summary>
	public void ClearBackground()
	{
		if (backGround != null)
		{
			backGround.Destroy();
			backGround = null;
		}
	}
}
