/// <summary>
/// Asks for the saved login to be checked; carries no data and is not stored.
/// </summary>
public class CheckSavedLoginEvent : GameEvent {

	public CheckSavedLoginEvent() {
		this.storeEvent = false;
	}
}
