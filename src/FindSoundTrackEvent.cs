/// <summary>
/// Asks for the soundtrack to be found; carries no data and is not stored.
/// </summary>
public class FindSoundTrackEvent : GameEvent {

	public FindSoundTrackEvent() {
		this.storeEvent = false;
	}
}
