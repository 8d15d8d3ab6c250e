/// <summary>
/// An inventory item kind with no members beyond InventoryItem's.
/// </summary>
public class HealthPendantItem : InventoryItem
{
}
