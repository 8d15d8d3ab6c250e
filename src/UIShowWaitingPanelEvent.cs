/// <summary>
/// Payload-free request to show the waiting panel, with storeEvent false.
/// </summary>
public class UIShowWaitingPanelEvent : GameEvent {

	public UIShowWaitingPanelEvent() {
		this.storeEvent = false;
	}
}
