/// <summary>
/// Closes the given panel; not stored.
/// </summary>
public class UIClosePanelEvent : GameEvent {

	public object panel;

	public UIClosePanelEvent(object _panel) {
		this.panel = _panel;
		this.storeEvent = false;
	}
}
