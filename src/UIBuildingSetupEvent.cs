/// <summary>
/// Event carrying one BuildingBase, with storeEvent set false.
/// </summary>
public class UIBuildingSetupEvent : GameEvent
{
    public BuildingBase building;

    public UIBuildingSetupEvent(BuildingBase _building)
    {
        this.building = _building;

        this.storeEvent = false;
    }
}
