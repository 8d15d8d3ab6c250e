/// <summary>
/// Carries a profile name to load; not stored.
/// </summary>
public class LoadProfileEvent : GameEvent {

	public string profileName;

	public LoadProfileEvent(string _profileName) {
		this.profileName = _profileName;
		this.storeEvent = false;
	}
}
