/// <summary>
/// Event carrying a pickup typed as PickupBase rather than a specific pickup class.
/// </summary>
public class GlowPickupEvent : GameEvent
{
    public PickupBase item;

    public GlowPickupEvent(PickupBase _item)
    {
        item = _item;
    }
}
