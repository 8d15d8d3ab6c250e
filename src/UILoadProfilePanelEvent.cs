/// <summary>
/// Payload-free request to load the profile panel, with storeEvent false.
/// </summary>
public class UILoadProfilePanelEvent : GameEvent {

	public UILoadProfilePanelEvent() {
		this.storeEvent = false;
	}
}
