/// <summary>
/// Base for spawn events: keeps the parent GridLevel and splits the GridPos into gridX and gridY
/// instead of storing it.
/// </summary>
public class SpawnPickupEventBase : GameEvent
{
    public int gridX;
    public int gridY;
    public GridLevel parentLevel;

    public SpawnPickupEventBase(GridLevel _parentLevel, GridPos _gridPos)
    {
        gridX = _gridPos.x;
        gridY = _gridPos.y;
        parentLevel = _parentLevel;
    }
}
