/// <summary>
/// Event with no data; the constructor only sets storeEvent false.
/// </summary>
public class EnterPrepStateEvent : GameEvent
{
    public EnterPrepStateEvent()
    {
        this.storeEvent = false;
    }
}
