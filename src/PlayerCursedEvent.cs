/// <summary>
/// Event pairing a player with an enemy; ToString labels it a curse attempt, with a trailing space.
/// </summary>
public class PlayerCursedEvent : GameEvent
{
    public PlayerObject player;
    public EnemyBase enemy;

    public PlayerCursedEvent(PlayerObject _player, EnemyBase _enemy)
    {
        player = _player;
        enemy = _enemy;
    }

    public override string ToString()
    {
        return base.ToString() + " Player cursed (attempt). ";
    }
}
