/// <summary>
/// Payload-free request to show the profile creation panel, with storeEvent false.
/// </summary>
public class UIShowProfileCreatePanelEvent : GameEvent {

	public UIShowProfileCreatePanelEvent() { this.storeEvent = false; }

}
