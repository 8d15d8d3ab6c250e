/*
 * Event recording an enemy knocking a player back, with knock damage and attack info; GameEvent's
 * defaults leave it stored.
 */
using UnityEngine;

public class EnemyDealKnockBackEvent : GameEvent
{
    public EnemyBase enemy;
    public PlayerObject player;
	public AttackInfoObject attackInfo;
    public int knockDamage;

    public EnemyDealKnockBackEvent(EnemyBase _enemy, PlayerObject _player, int _knockDamage, AttackInfoObject _attackInfo)
    {
        enemy = _enemy;
        player = _player;
        knockDamage = _knockDamage;
		attackInfo = _attackInfo;
    }

    public override string ToString()
    {
        // Needs a non-null enemy; it appends the enemy's Name to the event's type name.
        return base.ToString() + " Enemy '" + this.enemy.Name + "' knocks player back";
    }
}
