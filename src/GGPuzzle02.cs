/// <summary>
/// Sets up one puzzle with its own GGPuzzleDungeon02, ClassTutorialFighter and RaceHuman as fixed
/// choices, and localized name and description.
/// </summary>
public class GGPuzzle02 : PuzzleBase
{
    public GGPuzzle02()
    {
        dungeon = new GGPuzzleDungeon02();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_GG02_Name");
        description = TextManager.getTextManager().GetText("Puzzle_GG02_Description");
    }
}
