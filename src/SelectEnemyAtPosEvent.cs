/*
 * Asks for the enemy at a grid position, with storeEvent false.
 */
using UnityEngine;

public class SelectEnemyAtPosEvent : GameEvent {

	public GridPos pos;

	public SelectEnemyAtPosEvent(GridPos _pos) {
		this.pos = _pos;
		this.storeEvent = false;
	}
}
