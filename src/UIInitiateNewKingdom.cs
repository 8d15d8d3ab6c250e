/// <summary>
/// Starts the kingdom of the current profile; carries no data and is not stored.
/// </summary>
public class UIInitiateNewKingdom : GameEvent {

	public UIInitiateNewKingdom() {
		this.storeEvent = false;
	}
}
