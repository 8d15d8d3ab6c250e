/// <summary>
/// Payload-free event marking the end of a radial button click, with storeEvent false.
/// </summary>
public class RadialButtonClickEndEvent : GameEvent {

	public RadialButtonClickEndEvent() {
		this.storeEvent = false;
	}
}
