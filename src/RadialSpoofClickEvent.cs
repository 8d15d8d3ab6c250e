/*
 * Payload-free event requesting a radial spoof click. It sets nothing except storeEvent false.
 */
using UnityEngine;

public class RadialSpoofClickEvent : GameEvent {

	public RadialSpoofClickEvent() {
		this.storeEvent = false;
	}
}
