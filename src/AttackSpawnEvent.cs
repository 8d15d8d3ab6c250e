/// <summary>
/// Spawn event with no fields of its own beyond SpawnPickupEventBase's cell.
/// </summary>
public class AttackSpawnEvent : SpawnPickupEventBase
{
    public AttackSpawnEvent(GridLevel _parentLevel, GridPos _gridPos) : base(_parentLevel, _gridPos) { }
}
