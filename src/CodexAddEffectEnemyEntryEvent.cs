/// <summary>
/// Reports an effect by name so it can get an enemy codex entry; not stored.
/// </summary>
public class CodexAddEffectEnemyEntryEvent : GameEvent {

	public string entry;

	public CodexAddEffectEnemyEntryEvent(string _entry) {
		this.entry = _entry;
		this.storeEvent = false;
	}
}
