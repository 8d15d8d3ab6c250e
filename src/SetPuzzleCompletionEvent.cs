/*
 * Event naming a dungeon Type, wrapped in a TypeWrapper, so it can be built empty and filled
 * through DungeonType.
 */
using System;

public class SetPuzzleCompletionEvent : GameEvent
{
    public TypeWrapper dungeonType = null;

    public SetPuzzleCompletionEvent()
    {
        // for saving
    }

    public SetPuzzleCompletionEvent(Type _dungeonType)
    {
        this.dungeonType = new TypeWrapper(_dungeonType);
    }

    public TypeWrapper DungeonType
    {
        get
        {
            return this.dungeonType;
        }
        set
        {
            this.dungeonType = value;
        }
    }

    /// <summary>
    /// Reads dungeonType.TypeString, so DungeonType must be set first when the parameterless
    /// constructor was used.
    /// </summary>
    public override string ToString()
    {
        return base.ToString() + " marking puzzle tied to dungeon " + this.dungeonType.TypeString;
    }

}
