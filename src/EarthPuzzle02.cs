/// <summary>
/// Sets up one puzzle with its own EarthPuzzleDungeon02, ClassTutorialFighter and RaceHuman as
/// fixed choices, and localized name and description.
/// </summary>
public class EarthPuzzle02 : PuzzleBase
{
    public EarthPuzzle02()
    {
        dungeon = new EarthPuzzleDungeon02();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Earth02_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Earth02_Description");
    }
}
