/// <summary>
/// Sets up one puzzle with its own BinlorPuzzleDungeon01 instance, ClassTutorialFighter and
/// RaceHuman as fixed choices, and localized name and description.
/// </summary>
public class BinlorPuzzle01 : PuzzleBase
{
    public BinlorPuzzle01()
    {
        dungeon = new BinlorPuzzleDungeon01();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Binlor01_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Binlor01_Description");
    }
}
