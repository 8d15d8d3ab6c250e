/// <summary>
/// Sets up one puzzle with its own AdvancedPuzzleDungeon05 instance, ClassTutorialFighter and
/// RaceHuman as fixed choices, and localized name and description.
/// </summary>
public class AdvancedPuzzle05 : PuzzleBase
{
    public AdvancedPuzzle05()
    {
        dungeon = new AdvancedPuzzleDungeon05();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Advanced05_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Advanced05_Description");
    }
}
