using UnityEngine;

	/// <summary>
	/// How textures are filtered; Reset until a mode is chosen.
	/// </summary>
	public enum FilterModeEnum {
		Reset,
		Point,
		Bilinear,
		Shader
	}
