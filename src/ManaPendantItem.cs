/// <summary>
/// An inventory item kind that adds no members to InventoryItem.
/// </summary>
public class ManaPendantItem : InventoryItem
{
}
