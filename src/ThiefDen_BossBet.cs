/// <summary>
/// Declares nothing beyond BuildingSlot; only its type sets it apart.
/// </summary>
public class ThiefDen_BossBet : BuildingSlot
{
}
