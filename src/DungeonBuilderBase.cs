/// <summary>
/// Builds a dungeon; each puzzle names the one it is played in.
/// </summary>
public class DungeonBuilderBase
{
}
