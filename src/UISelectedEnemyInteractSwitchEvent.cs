/*
 * Carries an on/off flag for selected-enemy interaction, with storeEvent false.
 */
using UnityEngine;

public class UISelectedEnemyInteractSwitchEvent : GameEvent {

	public bool enabled;

	public UISelectedEnemyInteractSwitchEvent(bool _enabled) {
		this.enabled = _enabled;
		this.storeEvent = false;
	}
}
