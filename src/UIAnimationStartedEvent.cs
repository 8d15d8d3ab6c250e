/// <summary>
/// Event with no data; the constructor only sets storeEvent false.
/// </summary>
public class UIAnimationStartedEvent : GameEvent
{
    public UIAnimationStartedEvent()
    {
        this.storeEvent = false;
    }
}
