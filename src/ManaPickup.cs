/// <summary>
/// A pickup kind with no members beyond those of PickupBase.
/// </summary>
public class ManaPickup : PickupBase
{
}
