/*
 * Game event that pairs an inventory item with a building panel to request showing that item's
 * details.
 */
using UnityEngine;

public class PrepItemDetailShowEvent : GameEvent
{
    public InventoryItem item;
    public BuildingPanel_Base panel;

    public PrepItemDetailShowEvent(InventoryItem _item, BuildingPanel_Base _panel)
    {
        item = _item;
        panel = _panel;
    }

    public override string ToString()
    {
        // Appends the item's own text to the base event description.
        return base.ToString() + " show item details " + item.ToString();
    }
}
