/// <summary>
/// Sets up one puzzle with its own AdvancedPuzzleDungeon09 instance, ClassTutorialFighter and
/// RaceHuman as fixed choices, and localized name and description.
/// </summary>
public class AdvancedPuzzle09 : PuzzleBase
{
    public AdvancedPuzzle09()
    {
        dungeon = new AdvancedPuzzleDungeon09();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Advanced09_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Advanced09_Description");
    }
}
