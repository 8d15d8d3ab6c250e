/// <summary>
/// Spawn event with no fields of its own beyond SpawnPickupEventBase's cell.
/// </summary>
public class HealthSpawnEvent : SpawnPickupEventBase
{
    public HealthSpawnEvent(GridLevel _parentLevel, GridPos _gridPos) : base(_parentLevel, _gridPos) { }
}
