/// <summary>
/// Event carrying the one ShopInteraction it concerns, set at construction.
/// </summary>
public class ShopPickupEvent : GameEvent
{
    public ShopInteraction shop;

    public ShopPickupEvent(ShopInteraction _shop)
    {
        shop = _shop;
    }
}
