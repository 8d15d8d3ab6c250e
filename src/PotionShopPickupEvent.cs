/// <summary>
/// Event carrying the one PotionShopInteraction it concerns, set at construction.
/// </summary>
public class PotionShopPickupEvent : GameEvent
{
    public PotionShopInteraction shop;

    public PotionShopPickupEvent(PotionShopInteraction _shop)
    {
        shop = _shop;
    }
}
