/// <summary>
/// Carries a new message for the waiting panel, with storeEvent false.
/// </summary>
public class UIUpdateWaitingPanelEvent : GameEvent {

	public string message;

	public UIUpdateWaitingPanelEvent(string _message) {
		this.message = _message;
		this.storeEvent = false;
	}

}
