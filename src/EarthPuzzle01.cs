/// <summary>
/// Sets up one puzzle with its own EarthPuzzleDungeon01, ClassTutorialFighter and RaceHuman as
/// fixed choices, and localized name and description.
/// </summary>
public class EarthPuzzle01 : PuzzleBase
{
    public EarthPuzzle01()
    {
        dungeon = new EarthPuzzleDungeon01();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Earth01_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Earth01_Description");
    }
}
