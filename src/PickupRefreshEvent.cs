/// <summary>
/// Event with no data; the constructor leaves every base value as is.
/// </summary>
public class PickupRefreshEvent : GameEvent 
{
    public PickupRefreshEvent()
    {
    }
}
