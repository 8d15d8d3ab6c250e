/// <summary>
/// Adds no members to InventoryItem; only its type tells it apart.
/// </summary>
public class SpoonItem : InventoryItem
{
}
