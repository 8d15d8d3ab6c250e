/// <summary>
/// Loads the dungeon runs of the profile; not stored.
/// </summary>
public class LoadDungeonRunsEvent : GameEvent {

	public string profileName;

	public LoadDungeonRunsEvent(string _profileName) {
		this.profileName = _profileName;
		this.storeEvent = false;
	}
}
