/// <summary>
/// Spawn event for a grid cell that also carries an integer index.
/// </summary>
public class ChestSpawnEvent : SpawnPickupEventBase
{
    public int index;

    public ChestSpawnEvent(GridLevel _parentLevel, GridPos _gridPos, int _index):base(_parentLevel,_gridPos)
    {
        this.index = _index;
    }
}
