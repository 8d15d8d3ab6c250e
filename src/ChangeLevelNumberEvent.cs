/*
 * Event giving a player's new level number; ToString appends it, so level 3 reads "... Player is
 * now Level 3".
 */
using UnityEngine;


public class ChangeLevelNumberEvent : GameEvent
{
    public PlayerObject player;
    public int level;

    public ChangeLevelNumberEvent(PlayerObject _player, int _level)
    {
        player = _player;
        level = _level;
    }

    public override string ToString()
    {
        return base.ToString() + " Player is now Level " + level;
    }
}
