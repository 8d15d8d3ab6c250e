/// <summary>
/// Adds nothing to PickupBase, so it holds only the grid cell xGridPos, yGridPos.
/// </summary>
public class MonsterHeadInteraction : PickupBase
{
}
