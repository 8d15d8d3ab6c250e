/// <summary>
/// Carries a profile's loaded save text; not stored.
/// </summary>
public class LoadKingdomEvent : GameEvent {

	public string profileName;
	public string saveData;

	public LoadKingdomEvent(string _profileName, string _saveData) {
		this.profileName = _profileName;
		this.saveData = _saveData;
		this.storeEvent = false;
	}
}
