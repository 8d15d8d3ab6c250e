/// <summary>
/// dungeonType is private with no accessor, so handlers cannot read it from outside.
/// </summary>
public class UIShowCompletedPuzzleEvent : GameEvent {

	private System.Type dungeonType;

	public UIShowCompletedPuzzleEvent (System.Type _dungeonType) {
		this.dungeonType = _dungeonType;
		this.storeEvent = false;
	}
	
}
