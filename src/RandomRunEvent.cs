/// <summary>
/// Event with no data; the constructor only sets storeEvent false.
/// </summary>
public class RandomRunEvent : GameEvent
{
    public RandomRunEvent()
    {
        this.storeEvent = false;
    }
}
