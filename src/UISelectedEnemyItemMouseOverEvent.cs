/*
 * Bundles the player, the enemy and the hovered item, with storeEvent false. Note that the
 * constructor takes enemy before item, which differs from the field order.
 */
using UnityEngine;

public class UISelectedEnemyItemMouseOverEvent : GameEvent {

	public PlayerObject player;
	public InventoryItem item;
	public EnemyBase enemy;

	public UISelectedEnemyItemMouseOverEvent(PlayerObject _player, EnemyBase _enemy, InventoryItem _item) {
		this.player = _player;
		this.item = _item;
		this.enemy = _enemy;
		this.storeEvent = false;
	}
}
