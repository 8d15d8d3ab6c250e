/// <summary>
/// A pickup kind that adds nothing of its own to PickupBase.
/// </summary>
public class HealthPickup : PickupBase
{
}
