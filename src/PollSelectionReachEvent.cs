/*
 * Payload-free poll-selection-reach signal, with storeEvent false and no other state.
 */
using UnityEngine;

public class PollSelectionReachEvent : GameEvent {

	public PollSelectionReachEvent() {
		this.storeEvent = false;
	}

}
