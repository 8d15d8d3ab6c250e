/*
 * Event naming a puzzle type to add, wrapped in a TypeWrapper so it can be built empty and filled
 * through PuzzleType.
 */
using System;
public class AddPuzzleEvent : GameEvent
{
    public TypeWrapper puzzleType = null;

    public AddPuzzleEvent()
    {
        // for saving
    }

    public AddPuzzleEvent(Type _puzzleType)
    {
        this.puzzleType = new TypeWrapper(_puzzleType);
    }

    public TypeWrapper PuzzleType
    {
        get
        {
            return this.puzzleType;
        }
        set
        {
            this.puzzleType = value;
        }
    }

    /// <summary>
    /// Reads puzzleType.TypeString, so PuzzleType must be set first when the parameterless
    /// constructor was used.
    /// </summary>
    public override string ToString()
    {
        return base.ToString() + " adding new puzzle " + this.puzzleType.TypeString;
    }
}
