/// <summary>
/// Carries the toast panel to expand, with storeEvent false.
/// </summary>
public class UIToastExpandEvent : GameEvent {

	public ToastPanelBase toastPanel;

	public UIToastExpandEvent(ToastPanelBase _toastPanel) {
		this.toastPanel = _toastPanel;
		this.storeEvent = false;
	}

}
