/*
 * Carries the list of profile names for the profile panel, with storeEvent false.
 */
using System.Collections.Generic;

public class UIShowProfilePanelEvent : GameEvent {

	public List<string> profileNames;

	public UIShowProfilePanelEvent(List<string> _profileNames) {
		this.profileNames = _profileNames;
		this.storeEvent = false;
	}
}
