/*
 * Carries a DragModeEnum value for the drag mode toggle, with storeEvent false.
 */
using UnityEngine;

public class ToggleDragModeEvent : GameEvent {

	public DragModeEnum dragMode;

	public ToggleDragModeEvent(DragModeEnum _dragMode) {
		this.dragMode = _dragMode;
		this.storeEvent = false;
	}
}
