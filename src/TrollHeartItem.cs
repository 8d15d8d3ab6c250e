/// <summary>
/// Declares nothing of its own over InventoryItem; its type alone differs.
/// </summary>
public class TrollHeartItem : InventoryItem
{
}
