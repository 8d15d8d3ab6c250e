/// <summary>
/// Event carrying one KingdomState, with storeEvent set false.
/// </summary>
public class SetStateEvent: GameEvent
{
    public KingdomState newState;

    public SetStateEvent(KingdomState _newState)
    {
        this.newState = _newState;
        this.storeEvent = false;
    }


}
