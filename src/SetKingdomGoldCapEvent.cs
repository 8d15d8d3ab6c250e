/// <summary>
/// Event carrying a gold cap; the parameterless form leaves goldCap 0 and storeEvent as the base
/// class has it, while the other sets both.
/// </summary>
public class SetKingdomGoldCapEvent : GameEvent
{
    public int goldCap = 0;

    public SetKingdomGoldCapEvent() { }
    public SetKingdomGoldCapEvent(int _goldCap)
    {
        this.goldCap = _goldCap;

        this.storeEvent = false;
    }

    public int GoldCap
    {
        get
        {
            return this.goldCap;
        }
        set
        {
            this.goldCap = value;
        }
    }
}
