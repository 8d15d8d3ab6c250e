/// <summary>
/// Event carrying a hint number; its only constructor sets newHintString empty and storeEvent
/// false.
/// </summary>
public class SetHintEvent : GameEvent
{
    public int newHint;
    public string newHintString;

    public SetHintEvent(int _newHint)
    {
        this.newHint = _newHint;
        this.newHintString = string.Empty;

        this.storeEvent = false;
    }
}
