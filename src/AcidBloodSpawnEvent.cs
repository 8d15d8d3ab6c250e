/*
 * Spawn event with no fields of its own; level and cell come from SpawnPickupEventBase.
 */
using UnityEngine;


public class AcidBloodSpawnEvent : SpawnPickupEventBase
{
    public AcidBloodSpawnEvent(GridLevel _parentLevel, GridPos _gridPos) : base(_parentLevel, _gridPos) { }
}
