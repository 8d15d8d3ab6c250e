/// <summary>
/// Event carrying one gold amount, with storeEvent set false.
/// </summary>
public class SetKingdomGoldEvent : GameEvent
{
    public int gold;

    public SetKingdomGoldEvent(int _gold)
    {
        this.gold = _gold;

        this.storeEvent = false;
    }

}
