/// <summary>
/// Spawn event for a grid cell that also carries a GodBase reference from the caller.
/// </summary>
public class AltarSpawnEvent : SpawnPickupEventBase
{
    public GodBase god;

    public AltarSpawnEvent(GridLevel _parentLevel, GridPos _gridPos, GodBase _god) : base(_parentLevel, _gridPos)
    {
        this.god = _god;
    }
}
