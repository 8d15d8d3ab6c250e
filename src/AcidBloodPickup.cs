/// <summary>
/// Adds no members to PickupBase, so it behaves exactly as its base does.
/// </summary>
public class AcidBloodPickup : PickupBase
{
}
