/// <summary>
/// Event carrying the one GoldPickup it concerns, set at construction.
/// </summary>
public class GoldPickupEvent : GameEvent
{
    public GoldPickup item;

    public GoldPickupEvent(GoldPickup _item)
    {
        item = _item;
    }
}
