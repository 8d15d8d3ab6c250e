/// <summary>
/// Payload-free request to remove the thought bubble, with storeEvent false.
/// </summary>
public class ThoughtBubbleRemoveEvent : GameEvent {

	public ThoughtBubbleRemoveEvent() {
		this.storeEvent = false;
	}

}
