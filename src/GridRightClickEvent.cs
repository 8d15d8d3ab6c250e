/*
 * Reports the grid position of a right click, with storeEvent false. ToString prints both
 * coordinates, for example "x: 2 y: 7".
 */
using UnityEngine;

public class GridRightClickEvent : GameEvent {

	public GridPos mousePos;

	public GridRightClickEvent(GridPos _mousePos) {
		this.mousePos = _mousePos;
		this.storeEvent = false;
	}

	public override string ToString() {
		return base.ToString() + " Right Clicked at x: " + this.mousePos.x + " y: " + this.mousePos.y;
	}

}
