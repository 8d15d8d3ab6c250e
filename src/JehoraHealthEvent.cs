/// <summary>
/// Payload-free event for Jehora's health punishment. It leaves storeEvent untouched.
/// </summary>
public class JehoraHealthEvent : GameEvent {

	public JehoraHealthEvent() {
	}

	public override string ToString() {
		return base.ToString() + " health punishment, Jehora";
	}

}
