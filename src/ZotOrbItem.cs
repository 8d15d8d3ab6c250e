/// <summary>
/// Adds no members to InventoryItem; its type alone sets it apart.
/// </summary>
public class ZotOrbItem : InventoryItem
{
}
