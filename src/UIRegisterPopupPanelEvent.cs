/// <summary>
/// Registers a pop-up panel with the interface; not stored.
/// </summary>
public class UIRegisterPopupPanelEvent : GameEvent {

	public InfoPanelBase panel;

	public UIRegisterPopupPanelEvent(InfoPanelBase _panel) {
		this.panel = _panel;
		this.storeEvent = false;
	}
}
