/// <summary>
/// Sets up one puzzle with its own BinlorPuzzleDungeon03 instance, ClassTutorialFighter and
/// RaceHuman as fixed choices, and localized name and description.
/// </summary>
public class BinlorPuzzle03 : PuzzleBase
{
    public BinlorPuzzle03()
    {
        dungeon = new BinlorPuzzleDungeon03();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Binlor03_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Binlor03_Description");
    }
}
