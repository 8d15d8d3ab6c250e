/// <summary>
/// Event carrying the one MonsterHeadInteraction it concerns, set at construction.
/// </summary>
public class TrophySellEvent : GameEvent
{
    public MonsterHeadInteraction pickup;

    public TrophySellEvent(MonsterHeadInteraction _pickup)
    {
        pickup = _pickup;
    }
}
