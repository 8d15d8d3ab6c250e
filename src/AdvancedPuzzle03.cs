/// <summary>
/// Sets up one puzzle with its own AdvancedPuzzleDungeon03 instance, ClassTutorialFighter and
/// RaceHuman as fixed choices, and localized name and description.
/// </summary>
public class AdvancedPuzzle03 : PuzzleBase
{
    public AdvancedPuzzle03()
    {
        dungeon = new AdvancedPuzzleDungeon03();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Advanced03_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Advanced03_Description");
    }
}
