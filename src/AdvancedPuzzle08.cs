/// <summary>
/// Sets up one puzzle with its own AdvancedPuzzleDungeon08 instance, ClassTutorialFighter and
/// RaceHuman as fixed choices, and localized name and description.
/// </summary>
public class AdvancedPuzzle08 : PuzzleBase
{
    public AdvancedPuzzle08()
    {
        dungeon = new AdvancedPuzzleDungeon08();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Advanced08_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Advanced08_Description");
    }
}
