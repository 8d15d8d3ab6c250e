/// <summary>
/// A dungeon builder kind that declares nothing of its own.
/// </summary>
public class GGPuzzleDungeon02 : DungeonBuilderBase
{
}
