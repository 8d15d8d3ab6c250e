/// <summary>
/// Event carrying a player's melee hit on an enemy: damage, a float delay, whether retaliation is
/// allowed and attack info; damage 12 with delay 0.5 prints "... (Damage: 12, delay: 0.5)".
/// </summary>
public class PlayerDealMeleeDamageEvent : GameEvent
{
    public PlayerObject player;
    public EnemyBase enemy;
    public int damage;
    public float delay;
    public bool allowRetaliation;
    public AttackInfoObject attackInfo;

    public PlayerDealMeleeDamageEvent(PlayerObject _player, EnemyBase _enemy, int _damage, bool _allowRetaliation, float _delay, AttackInfoObject _attackInfo)
    {
        player = _player;
        enemy = _enemy;
        damage = _damage;
        allowRetaliation = _allowRetaliation;
        delay = _delay;
        attackInfo = _attackInfo;
    }

    public override string ToString()
    {
        return base.ToString() + " (Damage: " + damage + ", delay: " + delay + ")";
    }
}
