/*
 * Spawn event with no fields of its own beyond SpawnPickupEventBase's cell.
 */
using UnityEngine;


public class SpawnBlockerEvent : SpawnPickupEventBase
{
    public SpawnBlockerEvent(GridLevel _parentLevel, GridPos _gridPos) : base(_parentLevel, _gridPos) { }
}
