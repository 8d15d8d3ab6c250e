/// <summary>
/// Carries the toast panel that was acted on. The parameterless constructor leaves that panel null.
/// </summary>
public class UIToastActionEvent : GameEvent {

	public ToastPanelBase toastPanel;

	public UIToastActionEvent(ToastPanelBase _toastPanel) {
		this.toastPanel = _toastPanel;
		this.storeEvent = false;
	}

	public UIToastActionEvent() {
		this.storeEvent = false;
	}
}
