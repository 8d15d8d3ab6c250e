/// <summary>
/// Event carrying a player, the enemy involved and an AttackInfoObject; ToString appends a fixed
/// death gaze note.
/// </summary>
public class PlayerDeathGazeEvent : GameEvent
{
    public PlayerObject player;
    public EnemyBase enemy;
    public AttackInfoObject attackInfo;

    public PlayerDeathGazeEvent(PlayerObject _player, EnemyBase _enemy, AttackInfoObject _attackInfo)
    {
        player = _player;
        enemy = _enemy;
        attackInfo = _attackInfo;
    }
    public override string ToString()
    {
        return base.ToString() + " Player death gazed at. ";
    }
}
