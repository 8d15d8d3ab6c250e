/// <summary>
/// Pairs a BuildingBasePanel_new building panel with the BuildingPanel_Base panel to focus, with
/// storeEvent false.
/// </summary>
public class UIFocusBuildingPanelEvent : GameEvent {

	public BuildingBasePanel_new building;
	public BuildingPanel_Base panel;

	public UIFocusBuildingPanelEvent(BuildingBasePanel_new _building, BuildingPanel_Base _panel) {
		this.building = _building;
		this.panel = _panel;
		this.storeEvent = false;
	}

}
