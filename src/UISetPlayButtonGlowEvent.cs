/// <summary>
/// Payload-free request to make the play button glow, with storeEvent false.
/// </summary>
public class UISetPlayButtonGlowEvent : GameEvent {

	public UISetPlayButtonGlowEvent() {
		this.storeEvent = false;
	}
}
