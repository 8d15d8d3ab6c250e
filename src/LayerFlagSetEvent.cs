/// <summary>
/// Event naming a LayerSet, a FlagsBase and whether those flags go on or off; storeEvent is false.
/// </summary>
public class LayerFlagSetEvent : GameEvent
{
    public LayerSet layerSet;
    public FlagsBase flags;
    public bool on;

    public LayerFlagSetEvent(LayerSet _layerSet, FlagsBase _flags, bool _on)
    {
        this.layerSet = _layerSet;
        this.flags = _flags;
        this.on = _on;

        this.storeEvent = false;
    }
}
