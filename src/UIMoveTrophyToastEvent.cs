/// <summary>
/// Event with no data; the constructor only sets storeEvent false.
/// </summary>
public class UIMoveTrophyToastEvent : GameEvent
{
    public UIMoveTrophyToastEvent()
    {
        this.storeEvent = false;
    }
}
