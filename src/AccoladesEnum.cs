using UnityEngine;

	/// <summary>
	/// The accolades won; None until one is.
	/// </summary>
	public enum AccoladesEnum {
		None
	}
