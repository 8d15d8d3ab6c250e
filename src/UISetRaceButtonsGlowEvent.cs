/// <summary>
/// Payload-free request to make the race buttons glow, with storeEvent false.
/// </summary>
public class UISetRaceButtonsGlowEvent : GameEvent {

	public UISetRaceButtonsGlowEvent() {
		this.storeEvent = false;
	}
}
