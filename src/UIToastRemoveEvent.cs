/// <summary>
/// Carries the toast panel to remove, with storeEvent false.
/// </summary>
public class UIToastRemoveEvent : GameEvent {

	public ToastPanelBase toastPanel;

	public UIToastRemoveEvent(ToastPanelBase _toastPanel) {
		this.toastPanel = _toastPanel;
		this.storeEvent = false;
	}

}
