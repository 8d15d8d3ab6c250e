/// <summary>
/// Asks for a new profile of the given name; not stored.
/// </summary>
public class CreateNewProfileEvent : GameEvent {

	public string profileName;

	public CreateNewProfileEvent(string _profileName) {
		this.profileName = _profileName;
		this.storeEvent = false;
	}
}
