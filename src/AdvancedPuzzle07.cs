/// <summary>
/// Sets up one puzzle with its own AdvancedPuzzleDungeon07 instance, ClassTutorialFighter and
/// RaceHuman as fixed choices, and localized name and description.
/// </summary>
public class AdvancedPuzzle07 : PuzzleBase
{
    public AdvancedPuzzle07()
    {
        dungeon = new AdvancedPuzzleDungeon07();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Advanced07_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Advanced07_Description");
    }
}
