/// <summary>
/// Opens the menu of the given god; not stored.
/// </summary>
public class UIGodMenuEvent : GameEvent {

	public GodBase god;

	public UIGodMenuEvent(GodBase _god) {
		this.god = _god;
		this.storeEvent = false;
	}
}
