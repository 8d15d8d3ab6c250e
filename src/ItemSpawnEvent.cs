/// <summary>
/// Spawn event for a grid cell that also carries one InventoryItem.
/// </summary>
public class ItemSpawnEvent : SpawnPickupEventBase
{
    public InventoryItem item;

    public ItemSpawnEvent(GridLevel _parentLevel, GridPos _gridPos, InventoryItem _item) : base(_parentLevel, _gridPos)
    {
        this.item = _item;
    }
}
