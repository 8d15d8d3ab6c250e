/// <summary>
/// Reports that the dungeon runs are loaded; carries no data and is not stored.
/// </summary>
public class LoadRunsCompleteEvent : GameEvent {

	public LoadRunsCompleteEvent() {
		this.storeEvent = false;
	}
}
