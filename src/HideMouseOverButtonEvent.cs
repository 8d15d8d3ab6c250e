/// <summary>
/// Payload-free event asking to hide the mouse-over button, with storeEvent false.
/// </summary>
public class HideMouseOverButtonEvent : GameEvent {

	public HideMouseOverButtonEvent() {
		storeEvent = false;
	}

}
