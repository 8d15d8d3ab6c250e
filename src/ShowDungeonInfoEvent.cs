/// <summary>
/// Event carrying a DungeonBuildingBase with two flags, one for selected and one for shifting left,
/// with storeEvent set false.
/// </summary>
public class ShowDungeonInfoEvent : GameEvent
{
    public DungeonBuildingBase dungeonBuilding;
    public bool selected;
    public bool shiftLeft;

    public ShowDungeonInfoEvent(DungeonBuildingBase _dungeonBuilding, bool _selected, bool _shiftLeft)
    {
        this.dungeonBuilding = _dungeonBuilding;
        this.selected = _selected;
        this.shiftLeft = _shiftLeft;

        this.storeEvent = false;
    }
}
