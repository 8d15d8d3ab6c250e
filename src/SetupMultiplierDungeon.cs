/// <summary>
/// Event with no data; the constructor only sets storeEvent false.
/// </summary>
public class SetupMultiplierDungeon : GameEvent
{
    public SetupMultiplierDungeon()
    {
        this.storeEvent = false;
    }
}
