/// <summary>
/// Reports that the dungeon run with this id is saved; not stored.
/// </summary>
public class SaveDungeonRunCompleteEvent : GameEvent {

	public string runGuid;

	public SaveDungeonRunCompleteEvent(string _runGuid) {
		this.runGuid = _runGuid;
		this.storeEvent = false;
	}
}
