/// <summary>
/// Payload-free request to make the class buttons glow, with storeEvent false.
/// </summary>
public class UISetClassButtonsGlowEvent : GameEvent {

	public UISetClassButtonsGlowEvent() {
		this.storeEvent = false;
	}
}
