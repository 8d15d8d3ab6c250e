/// <summary>
/// Event carrying one player; ToString appends a fixed note about one cured curse.
/// </summary>
public class PlayerCurseCureEvent : GameEvent
{
    public PlayerObject player;

    public PlayerCurseCureEvent(PlayerObject _player)
    {
        player = _player;
    }

    public override string ToString()
    {
        return base.ToString() + " Player cured of one curse";
    }
}
