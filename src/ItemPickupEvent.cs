/*
 * Event pairing an InventoryItem with a PickupBase; the constructor takes the item first.
 */
using UnityEngine;


public class ItemPickupEvent : GameEvent
{
    public PickupBase pickup;
    public InventoryItem item;

    public ItemPickupEvent(InventoryItem _item, PickupBase _pickup)
    {
        this.item = _item;
        this.pickup = _pickup;
    }
}
