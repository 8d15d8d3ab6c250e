using UnityEngine;

/// <summary>
/// An invisible clickable area of its size: no renderer and no label.
/// </summary>
public class GhostButton : ButtonBase
{
	public static GhostButton CreateNew(float _width, float _height)
	{
		GameObject g = new GameObject();
		GhostButton button = (GhostButton)g.AddComponent(typeof(GhostButton));
		button.Width = _width;
		button.Height = _height;
		return button;
	}
}
