/// <summary>
/// Spawn event for a grid cell that also carries an aboveFog flag from the caller.
/// </summary>
public class GlowSpawnEvent : SpawnPickupEventBase
{
    public bool aboveFog;

    public GlowSpawnEvent(GridLevel _parentLevel, GridPos _gridPos, bool _aboveFog) : base(_parentLevel, _gridPos)
    {
        this.aboveFog = _aboveFog;
    }
}
