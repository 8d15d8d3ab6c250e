/*
 * Reports the grid position of a double-click, with storeEvent false. ToString prints both
 * coordinates, for example "x: 3 y: 5".
 */
using UnityEngine;

public class GridDoubleClickEvent : GameEvent {

	public GridPos mousePos;

	public GridDoubleClickEvent(GridPos _mousePos) {
		this.mousePos = _mousePos;
		this.storeEvent = false;
	}

	public override string ToString() {
		return base.ToString() + " Double-clicked at x: " + this.mousePos.x + " y: " + this.mousePos.y;
	}

}
