/*
 * Event carrying a list of PuzzleBase, stored as the caller's list reference; storeEvent is false.
 */
using System.Collections.Generic;

public class SetPuzzlePackEvent : GameEvent
{
    public List<PuzzleBase> puzzleList;

    public SetPuzzlePackEvent(List<PuzzleBase> _puzzleList)
    {
        this.puzzleList = _puzzleList;

        this.storeEvent = false;
    }
}
