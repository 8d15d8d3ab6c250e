/// <summary>
/// An inventory item kind that adds nothing to InventoryItem's own members.
/// </summary>
public class FineSwordItem : InventoryItem
{
}
