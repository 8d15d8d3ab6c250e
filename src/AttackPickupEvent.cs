/// <summary>
/// Event carrying the one AttackPickup it concerns, set at construction.
/// </summary>
public class AttackPickupEvent : GameEvent
{
    public AttackPickup item;

    public AttackPickupEvent(AttackPickup _item)
    {
        item = _item;
    }
}
