/// <summary>
/// Sets up one puzzle with its own DraculPuzzleDungeon01 instance, ClassTutorialFighter and
/// RaceHuman as fixed choices, and localized name and description.
/// </summary>
public class DraculPuzzle01 : PuzzleBase
{
    public DraculPuzzle01()
    {
        dungeon = new DraculPuzzleDungeon01();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Dracul01_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Dracul01_Description");
    }
}
