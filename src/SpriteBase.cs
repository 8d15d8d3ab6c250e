using UnityEngine;

/// <summary>
/// A sprite of the size it was made with (see SpriteLoader). Its texture is named, never loaded.
/// </summary>
public class SpriteBase : DDGameObject
{
	public string texture;
	public Vector4 textureRect;

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		gameObject.AddComponent(typeof(MeshRenderer));
	}
}
