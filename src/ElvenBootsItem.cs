/// <summary>
/// An inventory item kind with no members of its own beyond InventoryItem's.
/// </summary>
public class ElvenBootsItem : InventoryItem
{
}
