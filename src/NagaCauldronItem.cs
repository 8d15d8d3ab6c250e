/// <summary>
/// Adds no members to InventoryItem; only its type sets it apart.
/// </summary>
public class NagaCauldronItem : InventoryItem
{
}
