/// <summary>
/// Starts again with the given profile; not stored.
/// </summary>
public class RestartWithProfileEvent : GameEvent {

	public string profileName;

	public RestartWithProfileEvent(string _profileName) {
		this.profileName = _profileName;
		this.storeEvent = false;
	}
}
