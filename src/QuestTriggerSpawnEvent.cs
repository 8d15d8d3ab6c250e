/*
 * Spawn event for a quest trigger at a grid cell, carrying a quest event Type and a sprite given
 * either by path or by number.
 */
using System;

public class QuestTriggerSpawnEvent : SpawnPickupEventBase
{
    public Type questEventType;
    public string spritePath;
    public int spriteNum;

    public QuestTriggerSpawnEvent(GridLevel _parentLevel, GridPos _gridPos, Type _questEventType, string _spritePath) : base(_parentLevel, _gridPos)
    {
        questEventType = _questEventType;
        spritePath = _spritePath;
        // Path form stores spriteNum -1; the number form instead stores an empty spritePath.
        spriteNum = -1;
    }

    public QuestTriggerSpawnEvent(GridLevel _parentLevel, GridPos _gridPos, Type _questEventType, int _spriteNum) : base(_parentLevel, _gridPos)
    {
        questEventType = _questEventType;
        spritePath = string.Empty;
        spriteNum = _spriteNum;
    }
}
