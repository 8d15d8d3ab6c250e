/// <summary>
/// Sets up one puzzle with its own DraculPuzzleDungeon02 instance, ClassTutorialFighter and
/// RaceHuman as fixed choices, and localized name and description.
/// </summary>
public class DraculPuzzle02 : PuzzleBase
{
    public DraculPuzzle02()
    {
        dungeon = new DraculPuzzleDungeon02();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Dracul02_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Dracul02_Description");
    }
}
