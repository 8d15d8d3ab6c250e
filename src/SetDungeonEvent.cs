/// <summary>
/// Event carrying a DungeonBuilderBase, its display name and whether it is a puzzle dungeon, with
/// storeEvent false.
/// </summary>
public class SetDungeonEvent : GameEvent
{
    public DungeonBuilderBase dungeon;
    public string dungeonName;
    public bool isPuzzle;

    public SetDungeonEvent(DungeonBuilderBase _dungeon, string _dungeonName, bool _isPuzzle)
    {
        this.dungeon = _dungeon;
        this.dungeonName = _dungeonName;
        this.isPuzzle = _isPuzzle;
        this.storeEvent = false;
    }

}
