/// <summary>
/// Event carrying the one AcidBloodPickup it concerns, set at construction.
/// </summary>
public class AcidBloodPickupEvent : GameEvent
{
    public AcidBloodPickup item;

    public AcidBloodPickupEvent(AcidBloodPickup _item)
    {
        item = _item;
    }
}
