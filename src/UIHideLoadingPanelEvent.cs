/// <summary>
/// Payload-free request to hide the loading panel, with storeEvent false.
/// </summary>
public class UIHideLoadingPanelEvent : GameEvent {

	public UIHideLoadingPanelEvent() {
		this.storeEvent = false;
	}
}
