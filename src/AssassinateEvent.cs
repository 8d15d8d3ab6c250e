/*
 * Event pairing the acting player with the targeted enemy, both set by the constructor.
 */
using UnityEngine;


public class AssassinateEvent : GameEvent
{
    public EnemyBase enemy;
    public PlayerObject player;

    public AssassinateEvent(PlayerObject _player, EnemyBase _enemy)
    {
        player = _player;
        enemy = _enemy;
    }
}
