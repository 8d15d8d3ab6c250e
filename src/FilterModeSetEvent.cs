/// <summary>
/// Carries the texture filter mode to use; not stored.
/// </summary>
public class FilterModeSetEvent : GameEvent {

	public FilterModeEnum filterMode;

	public FilterModeSetEvent(FilterModeEnum _filterMode) {
		this.filterMode = _filterMode;
		this.storeEvent = false;
	}
}
