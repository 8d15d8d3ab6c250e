/// <summary>
/// Event carrying one InventoryItem, with storeEvent set false.
/// </summary>
public class RemoveFromLootEvent : GameEvent
{
    public InventoryItem item;

    public RemoveFromLootEvent(InventoryItem _item)
    {
        this.item = _item;

        this.storeEvent = false;
    }
}
