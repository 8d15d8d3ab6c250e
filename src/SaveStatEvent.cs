/// <summary>
/// Sends a stat line (action and info) to the server; not stored.
/// </summary>
public class SaveStatEvent : GameEvent {

	public string action;
	public string info;

	public SaveStatEvent(string _action, string _info) {
		this.action = _action;
		this.info = _info;
		this.storeEvent = false;
	}
}
