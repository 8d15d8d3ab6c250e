/*
 * Carries an EnemySelectEnum value for the invert button toggle, with storeEvent false.
 */
using UnityEngine;

public class ToggleInvertButtonEvent : GameEvent {

	public EnemySelectEnum buttonMode;

	public ToggleInvertButtonEvent(EnemySelectEnum _buttonMode) {
		this.buttonMode = _buttonMode;
		this.storeEvent = false;
	}

}
