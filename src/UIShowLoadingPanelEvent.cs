/// <summary>
/// Payload-free request to show the loading panel, with storeEvent false.
/// </summary>
public class UIShowLoadingPanelEvent : GameEvent {

	public UIShowLoadingPanelEvent() {
		this.storeEvent = false;
	}
}
