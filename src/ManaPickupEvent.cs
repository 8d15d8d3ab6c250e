/// <summary>
/// Event carrying the one ManaPickup it concerns, set at construction.
/// </summary>
public class ManaPickupEvent : GameEvent
{
    public ManaPickup item;

    public ManaPickupEvent(ManaPickup _item)
    {
        item = _item;
    }
}
