/// <summary>
/// Saves every queued dungeon run of the profile; not stored.
/// </summary>
public class SaveAllDungeonRunsEvent : GameEvent {

	public string profileName;

	public SaveAllDungeonRunsEvent(string _profileName) {
		this.profileName = _profileName;
		this.storeEvent = false;
	}
}
