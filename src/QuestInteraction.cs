/// <summary>
/// Adds nothing to PickupBase, so it keeps only its grid cell.
/// </summary>
public class QuestInteraction : PickupBase
{
}
