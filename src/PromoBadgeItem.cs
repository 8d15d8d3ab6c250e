/// <summary>
/// Adds no members to InventoryItem; it differs only by its type.
/// </summary>
public class PromoBadgeItem : InventoryItem
{
}
