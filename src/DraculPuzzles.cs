/// <summary>
/// Groups the three Dracul puzzles into one pack with a localized name and description and a reward
/// of 100.
/// </summary>
public class DraculPuzzles : PuzzleBase
{
    public DraculPuzzles() : base()
    {
        puzzles.Add(new DraculPuzzle01());
        puzzles.Add(new DraculPuzzle02());
        puzzles.Add(new DraculPuzzle03());
        name = TextManager.getTextManager().GetText("Puzzle_DraculPack_Name");
        description = TextManager.getTextManager().GetText("Puzzle_DraculPack_Description");
        reward = 100;
    }
}
