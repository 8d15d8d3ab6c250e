/// <summary>
/// Payload-free event whose ToString reports a strike blessing removed. It leaves storeEvent
/// untouched.
/// </summary>
public class RemoveConsecrateEvent : GameEvent {

	public RemoveConsecrateEvent() {
	}

	public override string ToString() {
		return base.ToString() + " Strike blessing removed.";
	}
}
