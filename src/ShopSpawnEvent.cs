/// <summary>
/// Spawn event for a grid cell that also carries one InventoryItem.
/// </summary>
public class ShopSpawnEvent : SpawnPickupEventBase
{
    public InventoryItem item;

    public ShopSpawnEvent(GridLevel _parentLevel, GridPos _gridPos, InventoryItem _item) : base(_parentLevel, _gridPos)
    {
        this.item = _item;
    }
}
