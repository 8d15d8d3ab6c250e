/// <summary>
/// Hands on a dungeon run read from the saves; not stored.
/// </summary>
public class DungeonRunAttachEvent : GameEvent {

	public DungeonRunSaveData dungeonRunSaveData;

	public DungeonRunAttachEvent(DungeonRunSaveData _dungeonRunSaveData) {
		this.dungeonRunSaveData = _dungeonRunSaveData;
		this.storeEvent = false;
	}
}
