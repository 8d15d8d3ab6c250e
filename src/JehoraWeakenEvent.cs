/// <summary>
/// Payload-free event for Jehora's weaken punishment. It leaves storeEvent untouched.
/// </summary>
public class JehoraWeakenEvent : GameEvent {

	public JehoraWeakenEvent() {
	}

	public override string ToString() {
		return base.ToString() + " weaken punishment, Jehora";
	}

}
