/// <summary>
/// Spawn event for a grid cell that also carries an integer gold amount.
/// </summary>
public class GoldSpawnEvent : SpawnPickupEventBase
{
    public int amount;

    public GoldSpawnEvent(GridLevel _parentLevel, GridPos _gridPos, int _amount) : base(_parentLevel, _gridPos)
    {
        this.amount = _amount;
    }
}
