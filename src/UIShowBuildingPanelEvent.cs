/// <summary>
/// Carries the BuildingBase whose panel should be shown, with storeEvent false.
/// </summary>
public class UIShowBuildingPanelEvent : GameEvent {

	public BuildingBase building;

	public UIShowBuildingPanelEvent(BuildingBase _building) {
		this.building = _building;
		this.storeEvent = false;
	}

}
