/// <summary>
/// Ends a kingdom save; failed is true when the player went on without the save succeeding. Not
/// stored.
/// </summary>
public class SaveKingdomCompleteEvent : GameEvent {

	public bool failed;

	public SaveKingdomCompleteEvent() {
		this.failed = false;
		this.storeEvent = false;
	}

	public SaveKingdomCompleteEvent(bool _failed) {
		this.failed = _failed;
		this.storeEvent = false;
	}
}
