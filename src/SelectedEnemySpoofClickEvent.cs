/*
 * Payload-free event for a spoofed click on the selected enemy, with storeEvent false.
 */
using UnityEngine;

public class SelectedEnemySpoofClickEvent : GameEvent {

	public SelectedEnemySpoofClickEvent() {
		this.storeEvent = false;
	}
}
