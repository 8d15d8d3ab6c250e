/*
 * Five named display modes for item information, two of them for shops.
 */
using UnityEngine;

	public enum ItemInfoDisplayType {
		stackable,
		inventory,
		shop_top,
		shop_full,
		full
	}
