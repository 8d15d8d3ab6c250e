/// <summary>
/// Event carrying one DungeonBuildingBase, rather than a plain BuildingBase, with storeEvent false.
/// </summary>
public class UIDungeonBuildingSetupEvent : GameEvent
{
    public DungeonBuildingBase building;

    public UIDungeonBuildingSetupEvent(DungeonBuildingBase _building)
    {
        this.building = _building;

        this.storeEvent = false;
    }
}
