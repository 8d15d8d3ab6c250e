/*
 * Pairs a chosen potion item with the potion shop it came from, with storeEvent false.
 */
using UnityEngine;

public class PotionShopSelectEvent : GameEvent {

	public PotionShopInteraction shop;
	public InventoryItem potion;

	public PotionShopSelectEvent(InventoryItem _potion, PotionShopInteraction _shop) {
		this.shop = _shop;
		this.potion = _potion;
		this.storeEvent = false;
	}
}
