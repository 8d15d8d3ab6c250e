/// <summary>
/// Sets up one puzzle with its own AdvancedPuzzleDungeon06 instance, ClassTutorialFighter and
/// RaceHuman as fixed choices, and localized name and description.
/// </summary>
public class AdvancedPuzzle06 : PuzzleBase
{
    public AdvancedPuzzle06()
    {
        dungeon = new AdvancedPuzzleDungeon06();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Advanced06_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Advanced06_Description");
    }
}
