/// <summary>
/// Sets up one puzzle with its own GGPuzzleDungeon01, ClassTutorialFighter and RaceHuman as fixed
/// choices, and localized name and description.
/// </summary>
public class GGPuzzle01 : PuzzleBase
{
    public GGPuzzle01()
    {
        dungeon = new GGPuzzleDungeon01();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_GG01_Name");
        description = TextManager.getTextManager().GetText("Puzzle_GG01_Description");
    }
}
