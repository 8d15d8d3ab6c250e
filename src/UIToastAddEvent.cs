/// <summary>
/// Carries the toast panel to add, with storeEvent false.
/// </summary>
public class UIToastAddEvent : GameEvent {

	public ToastPanelBase panel;

	public UIToastAddEvent(ToastPanelBase _panel) {
		this.panel = _panel;
		this.storeEvent = false;
	}
}
