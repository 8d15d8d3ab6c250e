using UnityEngine;

	/// <summary>
	/// Which mouse button selects an enemy; Reset until one is chosen.
	/// </summary>
	public enum EnemySelectEnum {
		Reset,
		Normal,
		Inverted
	}
