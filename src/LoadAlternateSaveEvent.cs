/// <summary>
/// Takes the given save of the profile in place of the loaded one; not stored.
/// </summary>
public class LoadAlternateSaveEvent : GameEvent {

	public string profileName;
	public SaveData saveData;

	public LoadAlternateSaveEvent(string _profileName, SaveData _saveData) {
		this.profileName = _profileName;
		this.saveData = _saveData;
		this.storeEvent = false;
	}
}
