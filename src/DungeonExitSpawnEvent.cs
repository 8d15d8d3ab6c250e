/// <summary>
/// Spawn event with no fields of its own beyond SpawnPickupEventBase's cell.
/// </summary>
public class DungeonExitSpawnEvent : SpawnPickupEventBase
{
    public DungeonExitSpawnEvent(GridLevel _parentLevel, GridPos _position) : base(_parentLevel, _position) { }
}
