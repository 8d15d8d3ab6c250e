/// <summary>
/// A dungeon builder that declares nothing beyond DungeonBuilderBase.
/// </summary>
public class GGPuzzleDungeon01 : DungeonBuilderBase
{
}
