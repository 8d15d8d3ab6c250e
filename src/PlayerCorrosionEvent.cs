/// <summary>
/// Event pairing a player with an enemy; ToString appends a fixed corrosion note with a trailing
/// space.
/// </summary>
public class PlayerCorrosionEvent : GameEvent
{
    public PlayerObject player;
    public EnemyBase enemy;

    public PlayerCorrosionEvent(PlayerObject _player, EnemyBase _enemy)
    {
        player = _player;
        enemy = _enemy;
    }

    public override string ToString()
    {
        return base.ToString() + " Player corroded. ";
    }
}
