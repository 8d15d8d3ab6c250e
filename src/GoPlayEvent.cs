/// <summary>
/// Event with no data and storeEvent false; ToString appends a fixed message.
/// </summary>
public class GoPlayEvent : GameEvent
{
    public GoPlayEvent()
    {
        this.storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + "You chose to GO PLAY";
    }
}
