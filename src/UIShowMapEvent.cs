/// <summary>
/// Payload-free request to show the map, with storeEvent false.
/// </summary>
public class UIShowMapEvent : GameEvent {

	public UIShowMapEvent() { this.storeEvent = false; }
}
