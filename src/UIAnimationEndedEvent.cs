/// <summary>
/// Event with no data; the constructor only sets storeEvent false.
/// </summary>
public class UIAnimationEndedEvent : GameEvent
{
    public UIAnimationEndedEvent()
    {
        this.storeEvent = false;
    }
}
