/*
 * Event for a grid cell that stores the list GetPickupList returns for that cell on the current
 * grid at the moment the event is built.
 */
using System.Collections.Generic;

public class PickupEvent : GameEvent
{
    public int xGridPos;
    public int yGridPos;
    public List<PickupBase> items;

    public PickupEvent(int _xGridPos, int _yGridPos)
    {
        xGridPos = _xGridPos;
        yGridPos = _yGridPos;
        items = GameManager.gridManager.CurrentGrid.GetPickupList(xGridPos, yGridPos);
    }
}
