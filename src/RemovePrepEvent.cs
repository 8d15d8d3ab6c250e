/// <summary>
/// Event carrying one BuildingSlot, with storeEvent set false.
/// </summary>
public class RemovePrepEvent : GameEvent
{
    public BuildingSlot slot;

    public RemovePrepEvent(BuildingSlot _slot)
    {
        this.slot = _slot;

        this.storeEvent = false;
    }
}
