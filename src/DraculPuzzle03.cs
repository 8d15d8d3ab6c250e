/// <summary>
/// Sets up one puzzle with its own DraculPuzzleDungeon03 instance, ClassTutorialFighter and
/// RaceHuman as fixed choices, and localized name and description.
/// </summary>
public class DraculPuzzle03 : PuzzleBase
{
    public DraculPuzzle03()
    {
        dungeon = new DraculPuzzleDungeon03();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Dracul03_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Dracul03_Description");
    }
}
