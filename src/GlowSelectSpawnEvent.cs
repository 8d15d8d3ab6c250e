/// <summary>
/// Spawn event with no fields of its own beyond SpawnPickupEventBase's cell.
/// </summary>
public class GlowSelectSpawnEvent : SpawnPickupEventBase
{
    public GlowSelectSpawnEvent(GridLevel _parentLevel, GridPos _gridPos) : base(_parentLevel, _gridPos) { }
}
