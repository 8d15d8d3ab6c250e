/// <summary>
/// Payload-free request to hide the item info panel. It names no item and has storeEvent false.
/// </summary>
public class UIHideItemInfoPanelEvent : GameEvent {

	public UIHideItemInfoPanelEvent() {
		this.storeEvent = false;
	}
}
