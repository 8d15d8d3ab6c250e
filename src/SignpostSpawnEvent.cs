/// <summary>
/// Spawn event for a grid cell that also carries a message string.
/// </summary>
public class SignpostSpawnEvent : SpawnPickupEventBase
{
    public string message;

    public SignpostSpawnEvent(GridLevel _parentLevel, GridPos _gridPos, string _message) : base(_parentLevel, _gridPos)
    {
        this.message = _message;
    }
}
