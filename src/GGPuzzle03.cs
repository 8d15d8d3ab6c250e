/// <summary>
/// Sets up one puzzle with its own GGPuzzleDungeon03, ClassTutorialFighter and RaceHuman as fixed
/// choices, and localized name and description.
/// </summary>
public class GGPuzzle03 : PuzzleBase
{
    public GGPuzzle03()
    {
        dungeon = new GGPuzzleDungeon03();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_GG03_Name");
        description = TextManager.getTextManager().GetText("Puzzle_GG03_Description");
    }
}
