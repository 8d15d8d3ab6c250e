/// <summary>
/// Event carrying the one DungeonStairsInteraction it concerns, set at construction.
/// </summary>
public class DungeonStairsEvent : GameEvent
{
    public DungeonStairsInteraction stairs;

    public DungeonStairsEvent(DungeonStairsInteraction _stairs)
    {
        stairs = _stairs;
    }

}
