using UnityEngine;

	/// <summary>
	/// How a mouse drag selects; Reset until a mode is chosen.
	/// </summary>
	public enum DragModeEnum {
		Reset,
		Off,
		Cross,
		Clockwise
	}
