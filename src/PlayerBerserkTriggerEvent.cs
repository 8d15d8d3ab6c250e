/// <summary>
/// Event carrying one player; ToString appends a fixed berserk message.
/// </summary>
public class PlayerBerserkTriggerEvent : GameEvent
{
    public PlayerObject player;

    public PlayerBerserkTriggerEvent(PlayerObject _player)
    {
        player = _player;
    }

    public override string ToString()
    {
        return base.ToString() + " Player triggered berserk";
    }
}
