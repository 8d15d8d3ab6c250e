/// <summary>
/// Payload-free request to hide the waiting panel, with storeEvent false.
/// </summary>
public class UIHideWaitingPanelEvent : GameEvent {

	public UIHideWaitingPanelEvent() {
		this.storeEvent = false;
	}
}
