/// <summary>
/// Sets up one puzzle with its own AdvancedPuzzleDungeon10 instance, ClassTutorialFighter and
/// RaceHuman as fixed choices, and localized name and description.
/// </summary>
public class AdvancedPuzzle10 : PuzzleBase
{
    public AdvancedPuzzle10()
    {
        dungeon = new AdvancedPuzzleDungeon10();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Advanced10_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Advanced10_Description");
    }
}
