/// <summary>
/// Sets whether failed saves are ignored; not stored.
/// </summary>
public class SetIgnoreSaveFailEvent : GameEvent {

	public bool ignore;

	public SetIgnoreSaveFailEvent(bool _ignore) {
		this.ignore = _ignore;
		this.storeEvent = false;
	}
}
