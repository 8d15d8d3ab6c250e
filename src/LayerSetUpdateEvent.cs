/// <summary>
/// Event carrying one LayerSet, with storeEvent set false.
/// </summary>
public class LayerSetUpdateEvent : GameEvent
{
    public LayerSet layerSet;

    public LayerSetUpdateEvent(LayerSet _layerSet)
    {
        this.layerSet = _layerSet;

        this.storeEvent = false;
    }
}
