/// <summary>
/// Pairs a ScrollingGroup with a press-or-release flag for its scrollbar, with storeEvent false.
/// </summary>
public class ScrollbarMouseEvent : GameEvent {

	public ScrollingGroup parent;
	public bool clickDown;

	public ScrollbarMouseEvent(ScrollingGroup _parent, bool _clickDown) {
		this.parent = _parent;
		this.clickDown = _clickDown;
		this.storeEvent = false;
	}
}
