/// <summary>
/// Event with no data and storeEvent false; ToString appends a fixed message.
/// </summary>
public class SellAllEvent : GameEvent
{
    public SellAllEvent()
    {
        this.storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + "sell everything!! who needs furniture";
    }

}
