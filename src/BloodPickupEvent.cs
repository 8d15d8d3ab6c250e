/// <summary>
/// Event carrying the one BloodPickup it concerns, set at construction.
/// </summary>
public class BloodPickupEvent : GameEvent
{
    public BloodPickup item;

    public BloodPickupEvent(BloodPickup _item)
    {
        item = _item;
    }
}
