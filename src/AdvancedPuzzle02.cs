/// <summary>
/// Sets up one puzzle with its own AdvancedPuzzleDungeon02 instance, ClassTutorialFighter and
/// RaceHuman as fixed choices, and localized name and description.
/// </summary>
public class AdvancedPuzzle02 : PuzzleBase
{
    public AdvancedPuzzle02()
    {
        dungeon = new AdvancedPuzzleDungeon02();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Advanced02_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Advanced02_Description");
    }
}
