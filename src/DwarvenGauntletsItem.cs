/// <summary>
/// Adds no members to InventoryItem, so everything it does comes from its base.
/// </summary>
public class DwarvenGauntletsItem : InventoryItem
{
}
