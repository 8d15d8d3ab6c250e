/// <summary>
/// Spawn event with no fields of its own beyond SpawnPickupEventBase's cell.
/// </summary>
public class ManaSpawnEvent : SpawnPickupEventBase
{
    public ManaSpawnEvent(GridLevel _parentLevel, GridPos _gridPos) :base(_parentLevel, _gridPos) { }
}
