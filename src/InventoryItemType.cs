using UnityEngine;

	/// <summary>
	/// Kinds of inventory item; the values combine bitwise.
	/// </summary>
	[System.Flags]
	public enum InventoryItemType {
		None = 0,
		Trophy = 1
	}
