/*
 * Carries a SlideSelector and an int change to apply to it, with storeEvent false.
 */
using UnityEngine;

public class SlideChangeEvent : GameEvent {

	public SlideSelector parent;
	public int change;

	public SlideChangeEvent(SlideSelector _parent, int _change) {
		this.parent = _parent;
		this.change = _change;
		this.storeEvent = false;
	}
}
