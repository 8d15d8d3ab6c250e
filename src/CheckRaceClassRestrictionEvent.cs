/// <summary>
/// Event with no data and storeEvent false; ToString appends a fixed message with no leading space.
/// </summary>
public class CheckRaceClassRestrictionEvent : GameEvent
{
    public CheckRaceClassRestrictionEvent()
    {
        this.storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + "Checking whether this race or class is restricted";
    }
}
