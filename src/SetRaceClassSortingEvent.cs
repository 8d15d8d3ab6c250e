/// <summary>
/// Event carrying one sorting flag, with storeEvent set false.
/// </summary>
public class SetRaceClassSortingEvent : GameEvent
{
    public bool sortingOn;

    public SetRaceClassSortingEvent(bool _sortingOn)
    {
        this.sortingOn = _sortingOn;

        this.storeEvent = false;
    }
}
