/// <summary>
/// Carries the BuildingPanel_Base sub-panel to be destroyed, with storeEvent false.
/// </summary>
public class UIDestroySubPanelEvent : GameEvent {

	public BuildingPanel_Base panel;

	public UIDestroySubPanelEvent(BuildingPanel_Base _panel) {
		this.panel = _panel;
		this.storeEvent = false;
	}

}
