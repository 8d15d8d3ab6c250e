/// <summary>
/// Switches the music back to the profile screen's; carries no data and is not stored.
/// </summary>
public class MusicReturnToProfilesEvent : GameEvent {

	public MusicReturnToProfilesEvent() {
		this.storeEvent = false;
	}
}
