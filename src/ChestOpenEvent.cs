/// <summary>
/// Event carrying the one ChestInteraction it concerns, set at construction.
/// </summary>
public class ChestOpenEvent : GameEvent
{
    public ChestInteraction item;

    public ChestOpenEvent(ChestInteraction _item)
    {
        item = _item;
    }
}
