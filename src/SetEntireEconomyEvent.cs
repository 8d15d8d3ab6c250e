/// <summary>
/// Event carrying one integer value, with storeEvent set false.
/// </summary>
public class SetEntireEconomyEvent : GameEvent
{
    public int value;

    public SetEntireEconomyEvent(int _value)
    {
        this.value = _value;

        this.storeEvent = false;
    }
}
