/// <summary>
/// An inventory item kind that adds nothing to InventoryItem.
/// </summary>
public class KegOHealthItem : InventoryItem
{
}
