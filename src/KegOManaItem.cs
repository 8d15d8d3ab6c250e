/// <summary>
/// An inventory item kind with no members of its own declared.
/// </summary>
public class KegOManaItem : InventoryItem
{
}
