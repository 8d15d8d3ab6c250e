/// <summary>
/// Event carrying the one AltarAuraPickup it concerns, set at construction.
/// </summary>
public class AltarAuraPickupEvent : GameEvent
{
    public AltarAuraPickup item;

    public AltarAuraPickupEvent(AltarAuraPickup _item)
    {
        item = _item;
    }
}
