/// <summary>
/// Event with no data; the constructor only sets storeEvent false.
/// </summary>
public class ClearSetupEvent : GameEvent
{
    public ClearSetupEvent()
    {
        this.storeEvent = false;
    }
}
