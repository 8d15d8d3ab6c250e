/// <summary>
/// An inventory item kind that declares nothing beyond InventoryItem.
/// </summary>
public class MageFistItem : InventoryItem
{
}
