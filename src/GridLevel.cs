using System.Collections.Generic;

/// <summary>
/// One level of a dungeon and the pickups lying in its cells.
/// </summary>
public class GridLevel
{
    public List<PickupBase> pickups = new List<PickupBase>();

    /// <summary>
    /// A new list of the pickups in the cell, so later changes to the level leave it as it is.
    /// </summary>
    public List<PickupBase> GetPickupList(int _x, int _y)
    {
        List<PickupBase> list = new List<PickupBase>();
        foreach (PickupBase pickup in pickups)
        {
            if (pickup.xGridPos == _x && pickup.yGridPos == _y) list.Add(pickup);
        }
        return list;
    }
}
