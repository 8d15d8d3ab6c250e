/// <summary>
/// Event carrying an auto-advance flag and a flag for saving that choice; storeEvent is false.
/// </summary>
public class SetAutoAdvanceEvent : GameEvent
{
    public bool auto;
    public bool save;

    public SetAutoAdvanceEvent(bool _auto, bool _saveChoice)
    {
        this.auto = _auto;
        this.save = _saveChoice;

        this.storeEvent = false;
    }
}
