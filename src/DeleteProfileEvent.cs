/// <summary>
/// Deletes a profile; listing is the profile's entry in the profile list, or null. Not stored.
/// </summary>
public class DeleteProfileEvent : GameEvent {

	public string profileName;
	public object listing;

	public DeleteProfileEvent(string _profileName, object _listing) {
		this.profileName = _profileName;
		this.listing = _listing;
		this.storeEvent = false;
	}
}
