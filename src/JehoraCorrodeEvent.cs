/// <summary>
/// Payload-free event for Jehora's corrode punishment. It leaves storeEvent untouched.
/// </summary>
public class JehoraCorrodeEvent : GameEvent {

	public JehoraCorrodeEvent() {
	}

	public override string ToString() {
		return base.ToString() + " corrode punishment, Jehora";
	}

}
