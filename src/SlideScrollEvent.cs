/*
 * Carries a SlideSelector and a press-or-release flag for its scrolling, with storeEvent false.
 */
using UnityEngine;

public class SlideScrollEvent : GameEvent {

	public SlideSelector parent;
	public bool clickDown;

	public SlideScrollEvent(SlideSelector _parent, bool _clickDown) {
		this.parent = _parent;
		this.clickDown = _clickDown;
		this.storeEvent = false;
	}
}
