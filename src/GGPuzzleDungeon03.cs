/// <summary>
/// A dungeon builder with no members beyond those of DungeonBuilderBase.
/// </summary>
public class GGPuzzleDungeon03 : DungeonBuilderBase
{
}
