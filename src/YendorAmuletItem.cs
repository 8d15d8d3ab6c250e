/// <summary>
/// Declares nothing beyond InventoryItem; only its type distinguishes it.
/// </summary>
public class YendorAmuletItem : InventoryItem
{
}
