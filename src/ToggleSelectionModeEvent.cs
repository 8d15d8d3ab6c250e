/*
 * Payload-free event toggling the selection mode. It names no target mode and has storeEvent
 * false.
 */
using UnityEngine;

public class ToggleSelectionModeEvent : GameEvent {

	public ToggleSelectionModeEvent() {
		this.storeEvent = false;
	}
}
