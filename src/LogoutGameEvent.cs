/// <summary>
/// Logs the player out; carries no data and is not stored.
/// </summary>
public class LogoutGameEvent : GameEvent {

	public LogoutGameEvent() {
		this.storeEvent = false;
	}
}
