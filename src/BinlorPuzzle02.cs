/// <summary>
/// Sets up one puzzle with its own BinlorPuzzleDungeon02 instance, ClassTutorialFighter and
/// RaceHuman as fixed choices, and localized name and description.
/// </summary>
public class BinlorPuzzle02 : PuzzleBase
{
    public BinlorPuzzle02()
    {
        dungeon = new BinlorPuzzleDungeon02();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Binlor02_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Binlor02_Description");
    }
}
