/*
 * Event that carries a DungeonBuildingBase, not a quest object, with storeEvent set false.
 */
using UnityEngine;


public class HighlightQuestEvent : GameEvent
{
    public DungeonBuildingBase dungeonBuilding;

    public HighlightQuestEvent(DungeonBuildingBase _dungeonBuilding)
    {
        this.dungeonBuilding = _dungeonBuilding;

        this.storeEvent = false;
    }
}
