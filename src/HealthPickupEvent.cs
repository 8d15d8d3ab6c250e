/// <summary>
/// Event carrying the one HealthPickup it concerns, set at construction.
/// </summary>
public class HealthPickupEvent : GameEvent
{
    public HealthPickup item;

    public HealthPickupEvent(HealthPickup _item)
    {
        item = _item;
    }
}
