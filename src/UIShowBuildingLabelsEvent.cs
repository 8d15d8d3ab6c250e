/*
 * Carries a show-or-hide flag for building labels, with storeEvent false.
 */
using UnityEngine;

public class UIShowBuildingLabelsEvent : GameEvent {

	public bool show;

	public UIShowBuildingLabelsEvent(bool _show) {
		this.show = _show;
		this.storeEvent = false;
	}

}
