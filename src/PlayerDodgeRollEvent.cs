/*
 * Event carrying one player, set at construction.
 */
using UnityEngine;


public class PlayerDodgeRollEvent : GameEvent
{
    public PlayerObject player;

    public PlayerDodgeRollEvent(PlayerObject _player)
    {
        player = _player;
    }
}
