/*
 * Item use categories whose nonzero values are distinct powers of two, so combining them with OR
 * keeps each one recoverable.
 */
using UnityEngine;

	public enum InventoryItemUseInfo {
		None = 0,
		Targeted = 1,
		Enemy = 2,
		Player = 4,
		Ranged = 8,
		EmptySpace = 16,
		Wall = 32,
		Combat = 64
	}
