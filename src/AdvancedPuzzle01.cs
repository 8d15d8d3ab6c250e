/// <summary>
/// Sets up one puzzle with its own AdvancedPuzzleDungeon01 instance, ClassTutorialFighter and
/// RaceHuman as fixed choices, and localized name and description.
/// </summary>
public class AdvancedPuzzle01 : PuzzleBase
{
    public AdvancedPuzzle01()
    {
        dungeon = new AdvancedPuzzleDungeon01();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Advanced01_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Advanced01_Description");
    }
}
