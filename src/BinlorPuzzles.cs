/// <summary>
/// Groups the three Binlor puzzles into one pack with a localized name and description and a reward
/// of 100.
/// </summary>
public class BinlorPuzzles : PuzzleBase
{
    public BinlorPuzzles() : base()
    {
        puzzles.Add(new BinlorPuzzle01());
        puzzles.Add(new BinlorPuzzle02());
        puzzles.Add(new BinlorPuzzle03());
        name = TextManager.getTextManager().GetText("Puzzle_BinlorPack_Name");
        description = TextManager.getTextManager().GetText("Puzzle_BinlorPack_Description");
        reward = 100;
    }
}
