/// <summary>
/// Adds nothing to PickupBase beyond its type; it keeps xGridPos and yGridPos.
/// </summary>
public class PotionShopInteraction : PickupBase
{
}
