/// <summary>
/// Carries the BuildingBase whose help should be shown, with storeEvent false.
/// </summary>
public class UIShowBuildingHelpEvent : GameEvent {

	public BuildingBase building;

	public UIShowBuildingHelpEvent(BuildingBase _building) {
		this.building = _building;
		this.storeEvent = false;
	}

}
