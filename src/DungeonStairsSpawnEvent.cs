/// <summary>
/// Spawn event whose base fields hold the start level and cell, plus a destination level and
/// GridPos kept whole rather than split into x and y; the four-argument constructor sets isSecret
/// false, the five-argument one takes it from the caller.
/// </summary>
public class DungeonStairsSpawnEvent : SpawnPickupEventBase
{
    public GridLevel destinationGrid;
    public GridPos destinationPosition;
    public bool isSecret = false;

    public DungeonStairsSpawnEvent(GridLevel _startLevel, GridPos _startPos, GridLevel _destLevel, GridPos _destPos) : base(_startLevel, _startPos)
    {
        this.destinationGrid = _destLevel;
        this.destinationPosition = _destPos;
        this.isSecret = false;
    }

    public DungeonStairsSpawnEvent(GridLevel _startLevel, GridPos _startPos, GridLevel _destLevel, GridPos _destPos, bool _isSecret) : base(_startLevel, _startPos)
    {
        this.destinationGrid = _destLevel;
        this.destinationPosition = _destPos;
        this.isSecret = _isSecret;
    }
}
