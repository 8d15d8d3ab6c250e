/// <summary>
/// Saves one dungeon run of the profile; not stored.
/// </summary>
public class SaveDungeonRunEvent : GameEvent {

	public string profileName;
	public DungeonRunSaveData dungeonRunSaveData;

	public SaveDungeonRunEvent(string _profileName, DungeonRunSaveData _dungeonRunSaveData) {
		this.profileName = _profileName;
		this.dungeonRunSaveData = _dungeonRunSaveData;
		this.storeEvent = false;
	}
}
