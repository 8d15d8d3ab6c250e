/*
 * Payload-free event for closing the radial selection, with storeEvent false.
 */
using UnityEngine;

public class CloseRadialSelectionEvent : GameEvent {

	public CloseRadialSelectionEvent() {
		this.storeEvent = false;
	}
}
