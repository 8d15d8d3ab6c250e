/// <summary>
/// The details of one attack between the player and an enemy.
/// </summary>
public class AttackInfoObject
{
    public PlayerObject player;
    public EnemyBase enemy;

    public AttackInfoObject(PlayerObject _player, EnemyBase _enemy)
    {
        player = _player;
        enemy = _enemy;
    }
}
