/// <summary>
/// Event carrying the one PotionShopInteraction it concerns, set at construction.
/// </summary>
public class PotionShopRegisterEvent : GameEvent
{
    public PotionShopInteraction shop;

    public PotionShopRegisterEvent(PotionShopInteraction _shop)
    {
        shop = _shop;
    }
}
