/*
 * Base event for failed player casts; it holds no data, and its three subclasses add the player
 * plus the enemy or grid cell involved.
 */
using UnityEngine;


public class PlayerCastFailEvent : GameEvent
{
    public PlayerCastFailEvent()
    {
    }
}

/// <summary>
/// Failed knock back, recording the player and the enemy targeted.
/// </summary>
public class PlayerKnockBackFailEvent : PlayerCastFailEvent
{
    public EnemyBase enemy;
    public PlayerObject player;

    public PlayerKnockBackFailEvent(PlayerObject _player, EnemyBase _enemy)
    {
        player = _player;
        enemy = _enemy;
    }
}

/// <summary>
/// Failed petrify, recording the player and the enemy targeted.
/// </summary>
public class PlayerPetrifyFailEvent : PlayerCastFailEvent
{
    public EnemyBase enemy;
    public PlayerObject player;

    public PlayerPetrifyFailEvent(PlayerObject _player, EnemyBase _enemy)
    {
        player = _player;
        enemy = _enemy;
    }
}

/// <summary>
/// Failed swap, recording the player and a grid position instead of an enemy.
/// </summary>
public class PlayerSwapFailEvent : PlayerCastFailEvent
{
    public GridPos pos;
    public PlayerObject player;

    public PlayerSwapFailEvent(PlayerObject _player, GridPos _pos)
    {
        player = _player;
        pos = _pos;
    }
}
