/// <summary>
/// Sets up one puzzle with its own EarthPuzzleDungeon03, ClassTutorialFighter and RaceHuman as
/// fixed choices, and localized name and description.
/// </summary>
public class EarthPuzzle03 : PuzzleBase
{
    public EarthPuzzle03()
    {
        dungeon = new EarthPuzzleDungeon03();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        name = TextManager.getTextManager().GetText("Puzzle_Earth03_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Earth03_Description");
    }
}
