/*
 * Event carrying one player, set at construction.
 */
using UnityEngine;


public class PlayerDodgeEvent : GameEvent
{
    public PlayerObject player;

    public PlayerDodgeEvent(PlayerObject _player)
    {
        player = _player;
    }
}
