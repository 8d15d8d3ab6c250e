/// <summary>
/// Payload-free request to show the kingdom view, with storeEvent false.
/// </summary>
public class UIShowKingdomEvent : GameEvent{

	public UIShowKingdomEvent() { this.storeEvent = false; }
}
