/// <summary>
/// Event naming a BuildingSlot and whether its potion prep goes on or off; storeEvent is false.
/// </summary>
public class SetPotionPrepEvent : GameEvent
{
    public BuildingSlot slot;
    public bool toggleOn;

    public SetPotionPrepEvent(BuildingSlot _slot, bool _toggleOn)
    {
        this.slot = _slot;
        this.toggleOn = _toggleOn;

        this.storeEvent = false;
    }

}
