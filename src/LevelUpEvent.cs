/*
 * Event giving a player's new level and an extraExperience count; ToString shows only the level,
 * e.g. "... Player is now Level 4".
 */
using UnityEngine;


public class LevelUpEvent : GameEvent 
{
    public PlayerObject player;
    public int level;
    public int extraExperience;

    public LevelUpEvent(PlayerObject _player, int _level, int _extraExperience)
    {
        player = _player;
        level = _level;
        extraExperience = _extraExperience;
    }

    public override string ToString()
    {
        return base.ToString() + " Player is now Level " + level;
    }
}
