/*
 * Payload-free event cancelling a radial spoof click. It sets nothing except storeEvent false.
 */
using UnityEngine;

public class RadialCancelSpoofClickEvent : GameEvent {

	public RadialCancelSpoofClickEvent() {
		storeEvent = false;
	}
}
