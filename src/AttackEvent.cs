/// <summary>
/// Event pairing a player, an enemy and an AttackInfoObject; the two-argument constructor builds a
/// new AttackInfoObject from that same player and enemy instead of taking one.
/// </summary>
public class AttackEvent : GameEvent
{
    public PlayerObject player;
    public EnemyBase enemy;
    public AttackInfoObject attackInfo;

    public AttackEvent(PlayerObject _player, EnemyBase _enemy, AttackInfoObject _attackInfo)
    {
        player = _player;
        enemy = _enemy;
        attackInfo = _attackInfo;
    }

    public AttackEvent(PlayerObject _player, EnemyBase _enemy)
    {
        player = _player;
        enemy = _enemy;
        attackInfo = new AttackInfoObject(_player, _enemy);
    }
}
