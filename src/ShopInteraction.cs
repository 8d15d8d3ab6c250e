/// <summary>
/// Adds nothing to PickupBase; it holds only xGridPos and yGridPos.
/// </summary>
public class ShopInteraction : PickupBase
{
}
