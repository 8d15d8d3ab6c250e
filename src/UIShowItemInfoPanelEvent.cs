/// <summary>
/// Carries the InventoryItem whose info panel should be shown, with storeEvent false.
/// </summary>
public class UIShowItemInfoPanelEvent : GameEvent {

	public InventoryItem item;

	public UIShowItemInfoPanelEvent(InventoryItem _item) {
		this.item = _item;
		this.storeEvent = false;
	}
}
