/// <summary>
/// Event pairing a chosen PuzzleBase with a BuildingPanel_Puzzles; ToString calls puzzle.ToString,
/// so puzzle must not be null.
/// </summary>
public class ConfirmPuzzleEvent : GameEvent
{
    public PuzzleBase puzzle;
    public BuildingPanel_Puzzles panel;

    public ConfirmPuzzleEvent(PuzzleBase _puzzle, BuildingPanel_Puzzles _panel)
    {
        this.puzzle = _puzzle;
        this.panel = _panel;
    }

    public override string ToString()
    {
        return base.ToString() + " confirming new puzzle selection " + this.puzzle.ToString();
    }
}
