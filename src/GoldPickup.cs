/// <summary>
/// A pickup kind that declares nothing beyond PickupBase.
/// </summary>
public class GoldPickup : PickupBase
{
}
