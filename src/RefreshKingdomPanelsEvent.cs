/// <summary>
/// Event with no data; the constructor only sets storeEvent false.
/// </summary>
public class RefreshKingdomPanelsEvent : GameEvent
{
    public RefreshKingdomPanelsEvent()
    {
        this.storeEvent = false;
    }

}
