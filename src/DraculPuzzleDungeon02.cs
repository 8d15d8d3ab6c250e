/// <summary>
/// Declares no members; DungeonBuilderBase declares none either, so it carries no state or
/// behaviour.
/// </summary>
public class DraculPuzzleDungeon02 : DungeonBuilderBase
{
}
