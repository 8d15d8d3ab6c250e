/// <summary>
/// Event with no data; the constructor only sets storeEvent false.
/// </summary>
public class ResolveSpecialEditionEvent : GameEvent
{
    public ResolveSpecialEditionEvent()
    {
        this.storeEvent = false;
    }
}
