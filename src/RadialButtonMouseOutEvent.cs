/// <summary>
/// Payload-free event for the mouse leaving a radial button, with storeEvent false.
/// </summary>
public class RadialButtonMouseOutEvent : GameEvent {

	public RadialButtonMouseOutEvent() {
		this.storeEvent = false;
	}
}
