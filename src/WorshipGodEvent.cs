/*
 * Event with storeEvent true naming the god and the handler Type chosen for worship. ToString
 * reads god.Name, so god must be non-null.
 */
using UnityEngine;

public class WorshipGodEvent : GameEvent {

	public System.Type godHandlerType;
	public GodBase god;

	public WorshipGodEvent(System.Type _godHandler, GodBase _god) {
		this.godHandlerType = _godHandler;
		this.god = _god;
		this.storeEvent = true;
	}

	public override string ToString() {
		return base.ToString() + " Decided to worship " + god.Name;
	}
}
