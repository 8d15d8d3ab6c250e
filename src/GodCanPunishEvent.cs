/// <summary>
/// Names a god whose punishments resume. ToString needs a non-null god.
/// </summary>
public class GodCanPunishEvent : GameEvent {

	public GodBase god;

	public GodCanPunishEvent(GodBase _god) {
		this.god = _god;
	}

	public override string ToString() {
		return base.ToString() + god.ToString() + " can once again dole out punishments ";
	}
}
