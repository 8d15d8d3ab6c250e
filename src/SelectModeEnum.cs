using UnityEngine;

	/// <summary>
	/// How attacks are selected; Reset until a mode is chosen.
	/// </summary>
	public enum SelectModeEnum {
		Reset
	}
