/// <summary>
/// Event carrying a player's spell hit on an enemy: damage, whether retaliation is allowed and
/// attack info; ToString shows only damage, e.g. "... (Damage: 7)".
/// </summary>
public class PlayerDealSpellDamageEvent : GameEvent
{
    public PlayerObject player;
    public EnemyBase enemy;
    public int damage;
    public bool allowRetaliation;
    public AttackInfoObject attackInfo;

    public PlayerDealSpellDamageEvent(PlayerObject _player, EnemyBase _enemy, int _damage, bool _allowRetaliation, AttackInfoObject _attackInfo)
    {
        player = _player;
        enemy = _enemy;
        damage = _damage;
        allowRetaliation = _allowRetaliation;
        attackInfo = _attackInfo;
    }

    public override string ToString()
    {
        return base.ToString() + " (Damage: " + damage + ")";
    }
}
