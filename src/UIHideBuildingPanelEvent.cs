/// <summary>
/// Payload-free request to hide the building panel. It names no building and has storeEvent false.
/// </summary>
public class UIHideBuildingPanelEvent : GameEvent {

	public UIHideBuildingPanelEvent() {
		this.storeEvent = false;
	}

}
