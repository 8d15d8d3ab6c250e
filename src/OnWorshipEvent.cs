/// <summary>
/// Payload-free event with storeEvent true. ToString returns fixed text without the base prefix.
/// </summary>
public class OnWorshipEvent : GameEvent {

	public OnWorshipEvent() {
		this.storeEvent = true;
	}

	public override string ToString() {
		return "The god gives it's initial piety";
	}

}
