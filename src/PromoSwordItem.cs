/// <summary>
/// Declares nothing of its own over InventoryItem; only its type differs.
/// </summary>
public class PromoSwordItem : InventoryItem
{
}
