/// <summary>
/// Carries the type of the dungeon whose puzzle was completed.
/// </summary>
public class UIShowCompletedPuzzleEvent : GameEvent {

	public System.Type dungeonType;

	public UIShowCompletedPuzzleEvent (System.Type _dungeonType) {
		this.dungeonType = _dungeonType;
		this.storeEvent = false;
	}
	
}
