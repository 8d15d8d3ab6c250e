/// <summary>
/// Carries the hovered radial button and an optional item. The one-argument constructor sets item
/// to null, so handlers must allow a missing item.
/// </summary>
public class RadialButtonMouseOverEvent : GameEvent {

	public ButtonBase button;
	public InventoryItem item;

	public RadialButtonMouseOverEvent(ButtonBase _button, InventoryItem _item) {
		this.button = _button;
		this.item = _item;
		this.storeEvent = false;
	}

	public RadialButtonMouseOverEvent(ButtonBase _button) {
		this.button = _button;
		this.item = null;
		this.storeEvent = false;
	}
}
